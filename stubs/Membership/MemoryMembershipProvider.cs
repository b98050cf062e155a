// Stand-in for the ASP.NET membership sign-in service (Mono's only provider needs SQL Server): a provider named in
// the config files' system.web/membership section that keeps the accounts of the run in memory, with the members
// that UserLogic reaches through Membership and MembershipUser (create, find, validate, change and reset a password,
// delete). Passwords are kept as salted SHA-256 hashes; the other provider members are not used and refuse.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace ZENSANIA.Membership
{
    /// <summary>
    /// Accounts exist only in this provider instance's memory and are lost when it ends, unlike
    /// SqlMembershipProvider, which keeps them in a database.
    /// </summary>
    public class MemoryMembershipProvider : MembershipProvider
    {
        private class Account
        {
            public Guid Key;
            public string UserName;
            public string Email;
            public string Salt;
            public string PasswordHash;
            public DateTime CreationDate;
            public DateTime LastLoginDate;
        }

        private readonly object _sync = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

        public override string ApplicationName { get; set; }

        public override bool EnablePasswordReset
        {
            get { return true; }
        }

        public override bool EnablePasswordRetrieval
        {
            get { return false; }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { return false; }
        }

        public override bool RequiresUniqueEmail
        {
            get { return false; }
        }

        public override int MaxInvalidPasswordAttempts
        {
            // With int.MaxValue attempts and a zero window, failed logins never lock an account,
            // unlike SqlMembershipProvider, which locks after repeated failures.
            get { return int.MaxValue; }
        }

        public override int PasswordAttemptWindow
        {
            get { return 0; }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { return MembershipPasswordFormat.Hashed; }
        }

        public override int MinRequiredPasswordLength
        {
            get { return 1; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return 0; }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// isApproved, the question and the answer are ignored, and e-mail need not be unique;
        /// every created user comes back approved and not locked out.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            lock (_sync)
            {
                if (string.IsNullOrEmpty(username) || _accounts.ContainsKey(username))
                {
                    status = string.IsNullOrEmpty(username) ? MembershipCreateStatus.InvalidUserName : MembershipCreateStatus.DuplicateUserName;
                    return null;
                }
                if (string.IsNullOrEmpty(password))
                {
                    status = MembershipCreateStatus.InvalidPassword;
                    return null;
                }
                Account account = new Account
                {
                    Key = providerUserKey as Guid? ?? Guid.NewGuid(),
                    UserName = username,
                    Email = email,
                    CreationDate = DateTime.Now
                };
                SetPassword(account, password);
                _accounts.Add(username, account);
                status = MembershipCreateStatus.Success;
                return ToUser(account);
            }
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            lock (_sync)
            {
                return _accounts.Remove(username);
            }
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            lock (_sync)
            {
                Account account;
                return _accounts.TryGetValue(username, out account) ? ToUser(account) : null;
            }
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            lock (_sync)
            {
                foreach (Account account in _accounts.Values)
                {
                    if (account.Key.Equals(providerUserKey))
                    {
                        return ToUser(account);
                    }
                }
                return null;
            }
        }

        public override bool ValidateUser(string username, string password)
        {
            lock (_sync)
            {
                Account account;
                if (!_accounts.TryGetValue(username, out account) || !IsPassword(account, password))
                {
                    return false;
                }
                account.LastLoginDate = DateTime.Now;
                return true;
            }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            lock (_sync)
            {
                Account account;
                if (!_accounts.TryGetValue(username, out account) || !IsPassword(account, oldPassword) || string.IsNullOrEmpty(newPassword))
                {
                    return false;
                }
                SetPassword(account, newPassword);
                return true;
            }
        }

        /// <summary>
        /// The answer is ignored. The new password has 10 characters, with no minimum number of
        /// non-alphanumeric ones.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            lock (_sync)
            {
                Account account;
                if (!_accounts.TryGetValue(username, out account))
                {
                    throw new MembershipPasswordException("No account " + username);
                }
                string password = System.Web.Security.Membership.GeneratePassword(10, 0);
                SetPassword(account, password);
                return password;
            }
        }

        private MembershipUser ToUser(Account account)
        {
            return new MembershipUser(Name, account.UserName, account.Key, account.Email, null, null, true, false,
                account.CreationDate, account.LastLoginDate, account.LastLoginDate, account.CreationDate, DateTime.MinValue);
        }

        private static void SetPassword(Account account, string password)
        {
            account.Salt = Guid.NewGuid().ToString("N");
            account.PasswordHash = Hash(account.Salt, password);
        }

        private static bool IsPassword(Account account, string password)
        {
            return password != null && account.PasswordHash == Hash(account.Salt, password);
        }

        private static string Hash(string salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
            }
        }

        /// <summary>
        /// This member and those below throw NotSupportedException, whereas SqlMembershipProvider
        /// implements them.
        /// </summary>
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string userName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }
    }
}
