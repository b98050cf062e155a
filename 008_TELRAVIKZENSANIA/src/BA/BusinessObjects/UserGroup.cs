/*
 * Holds one user group row: name, description, status, audit users and dates, a version array, a
 * BG entity link, and lists of member users, privileges and roles. Lists start empty, and their
 * setters replace them outright. GetHashCode hashes a string of the type name and the plain value
 * fields only.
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
	/// Object representation for table UserGroup.
	/// </summary>
	[Serializable]
	public class UserGroup : BusinessBase<int>
	{

		#region Private Fields

		private string _userGroupName = string.Empty;
		private string _userGroupDesc = string.Empty;
		private int _status;
		private User _createdUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private User _updatedUser;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private Entity _bGEntity;
		/// <summary>
		/// Other side of User.BaUsergroups. The two lists are independent objects, so membership
		/// has to be updated on both to stay consistent.
		/// </summary>
		private IList<User> _baUsers = new List<User>();

		#endregion

		#region Constructors

		public UserGroup() { }

		#endregion

		#region Public Properties

		public virtual string UserGroupName
		{
			get { return _userGroupName; }
			set { _userGroupName = value; }
		}

		public virtual string UserGroupDesc
		{
			get { return _userGroupDesc; }
			set { _userGroupDesc = value; }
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

		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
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

		public virtual Entity BGEntity
		{
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

		public virtual IList<User> BaUsers
		{
			get { return _baUsers; }
			set { _baUsers = value; }
		}

		#endregion

		/// <summary>
		/// Joins type name, name, description, status, both dates and the version array (which adds
		/// only its type name), then hashes the result. The member lists and object links are left
		/// out.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_userGroupName);
			sb.Append(_userGroupDesc);
			sb.Append(_status);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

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
		/// These are separate list objects from the ones on User, and each new group starts with
		/// them empty.
		/// </summary>
		private IList<Privilege> _Privileges = new List<Privilege>();
		private IList<Role> _Roles = new List<Role>();
	}
}

#pragma warning restore
