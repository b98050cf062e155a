/*
 * Holds one user row: login and contact text, nullable effective, expiration and password dates, a
 * status code, audit links to other User objects, two Entity links, and lists of activity logs,
 * user groups, privileges and roles. Every list starts as an empty List, so a list property is
 * non-null until a caller assigns null. IsPrimaryAdmin keeps the raw Y/N text, and
 * IsPrimaryAdmin_Bool converts between that text and a bool. GetHashCode hashes a string of the
 * value fields only.
 */
#pragma warning disable 1591

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table User.
	/// </summary>
	[Serializable]
	public class User : BusinessBase<int>
	{

		#region Private Fields

		private string _userName;
		private string _fullName;
		private string _email;
		/// <summary>
		/// These four dates start as null, and in GetHashCode a null adds nothing to the string.
		/// </summary>
		private System.Nullable<System.DateTime> _effectiveDate = null;
		private System.Nullable<System.DateTime> _expirationDate = null;
		private System.Nullable<System.DateTime> _passwordStartDate = null;
		private System.Nullable<System.DateTime> _passwordExpireDate = null;
		private string _isPrimaryAdmin;
		private string _languageCode = string.Empty;
		private int _status;
		/// <summary>
		/// Audit links are of the same User type, so a user can refer to itself or to another user.
		/// GetHashCode does not walk them.
		/// </summary>
		private User _createdUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private System.Guid _userId = Guid.Empty;
		private User _updatedUser;
		private Entity _entity;
		private Entity _bGEntity;
		/// <summary>
		/// This list and _baUsergroups pair with UserGroup.BaUsers. Adding a group here does not
		/// add this user to that group's list.
		/// </summary>
		private IList<ActivityLog> _baActivitylogs = new List<ActivityLog>();
		private IList<UserGroup> _baUsergroups = new List<UserGroup>();

		#endregion

		#region Constructors

		public User() { }

		#endregion

		#region Public Properties

		public virtual string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		public virtual string FullName
		{
			get { return _fullName; }
			set { _fullName = value; }
		}

		public virtual string Email
		{
			get { return _email; }
			set { _email = value; }
		}

		public virtual System.Nullable<System.DateTime> EffectiveDate
		{
			get { return _effectiveDate; }
			set { _effectiveDate = value; }
		}

		public virtual System.Nullable<System.DateTime> ExpirationDate
		{
			get { return _expirationDate; }
			set { _expirationDate = value; }
		}

		public virtual System.Nullable<System.DateTime> PasswordStartDate
		{
			get { return _passwordStartDate; }
			set { _passwordStartDate = value; }
		}

		public virtual System.Nullable<System.DateTime> PasswordExpireDate
		{
			get { return _passwordExpireDate; }
			set { _passwordExpireDate = value; }
		}

		public virtual string IsPrimaryAdmin
		{
			get { return _isPrimaryAdmin; }
			set { _isPrimaryAdmin = value; }
		}

		public virtual string LanguageCode
		{
			get { return _languageCode; }
			set { _languageCode = value; }
		}

		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}

		public virtual System.DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		public virtual System.DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public virtual System.Guid UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

		public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		public virtual Entity BGEntity
		{
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

		public virtual IList<ActivityLog> BaActivitylogs
		{
			get { return _baActivitylogs; }
			set { _baActivitylogs = value; }
		}

		public virtual IList<UserGroup> BaUsergroups
		{
			get { return _baUsergroups; }
			set { _baUsergroups = value; }
		}

		#endregion

		/// <summary>
		/// Builds the string from the type name and value fields, ending with the UserId Guid.
		/// Lists, Entity links and audit users are not included.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_userName);
			sb.Append(_fullName);
			sb.Append(_email);
			sb.Append(_effectiveDate);
			sb.Append(_expirationDate);
			sb.Append(_passwordStartDate);
			sb.Append(_passwordExpireDate);
			sb.Append(_isPrimaryAdmin);
			sb.Append(_languageCode);
			sb.Append(_status);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // Only the array's type name is appended, not its bytes.
            sb.Append(_version);
			sb.Append(_userId);

            return sb.ToString().GetHashCode();
		}


		public virtual IList<Privilege> BAPrivileges
		{
			get{ return _Privileges;}
			set{_Privileges=value;}
		}

	
		public virtual IList<Role> BARoles
		{
			get{ return _Roles;}
			set{_Roles=value;}
		}

		/// <summary>
		/// Declared after the properties that use them. Field initialisers still run before the
		/// constructor, so both properties return an empty list on a new User.
		/// </summary>
		private IList<Privilege> _Privileges = new List<Privilege>();
		private IList<Role> _Roles = new List<Role>();
		/// <summary>
		/// Reads "Y" as true and "N" as false. Anything else, including null, lowercase or padded
		/// text, falls to default and throws with the row Id in the text. The setter writes "Y" or
		/// "N", so values written through this property read back unchanged.
		/// </summary>
		public virtual bool IsPrimaryAdmin_Bool
		{
			get{
				switch(this.IsPrimaryAdmin)
				{
					case "Y":
						return true;
					case "N":
						return false;
					default:
						throw new ArgumentOutOfRangeException(string.Format("The value of the field \"IsPrimaryAdmin\" is Out of Range(Y/N) in the table User. (Id: {0})",Id));
				}

			}
			set {
				IsPrimaryAdmin = value ? "Y" : "N";
			}
		}

	}
}

#pragma warning restore
