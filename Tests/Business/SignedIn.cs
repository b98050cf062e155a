using System.Runtime.Remoting.Messaging;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The current user of a call, as the service passes it on (call context currentUserId): the data access stamps him as creator and updater.
    /// </summary>
    internal static class SignedIn
    {
        private static int _userId;

        public static int User()
        {
            if (_userId == 0)
            {
                User user = new User { UserName = "i8-clerk" };
                new UserManager().Save(user);
                _userId = user.Id;
            }
            CallContext.SetData("currentUserId", _userId);
            return _userId;
        }
    }
}
