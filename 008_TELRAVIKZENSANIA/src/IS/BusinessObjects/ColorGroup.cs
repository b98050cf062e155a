/*
 * Holds a color group record with a code, name, audit users and dates, version bytes and a list of
 * Color members. It is serializable and keyed by Int32. Through ILogicIdentity it reports
 * ColorGroupCode as its logical identity property. GetHashCode hashes the type name together with
 * code, name, dates and version. The users and the member list are left out, so changing them
 * leaves the hash unchanged. Properties are virtual so NHibernate can proxy them.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	
[Serializable]
	public class ColorGroup : BusinessBase<System.Int32>,TELRAVIK.Framework.DataAccess.ILogicIdentity 
	{
		#region ILogicIdentity 成员
		/// <summary>
		/// Builds a new one-element array on every call naming ColorGroupCode.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[]{"ColorGroupCode"};
		}
		#endregion
				
		#region Default Constructor
		public ColorGroup(){}
		#endregion

        #region Override Method
        /// <summary>
        /// The type name comes first, so a Color and a ColorGroup with matching field text still
        /// produce different strings. Fields are joined with no separator, and editing any listed
        /// field changes the hash.
        /// </summary>
        public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._colorGroupCode);
			sb.Append(this._colorGroupName);
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// Only a null or non-null version changes the appended text; the byte contents do not.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
         #endregion

		#region Persistent Properties
		#region ColorGroupCode
		/// <summary>
		/// Empty rather than null for a new instance, as is ColorGroupName.
		/// </summary>
		private System.String _colorGroupCode = String.Empty;
		public virtual System.String ColorGroupCode
		{
			get{ return _colorGroupCode;}
			set{ _colorGroupCode = value;}
		}
		#endregion

		#region ColorGroupName
		private System.String _colorGroupName = String.Empty;
		public virtual System.String ColorGroupName
		{
			get{ return _colorGroupName;}
			set{ _colorGroupName = value;}
		}
		#endregion

		#region UpdatedUser
		/// <summary>
		/// Excluded from GetHashCode, like CreatedUser.
		/// </summary>
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
		{
			get{ return _updatedUser;}
			set{ _updatedUser = value;}
		}
		#endregion

		#region CreatedUser
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
		{
			get{ return _createdUser;}
			set{ _createdUser = value;}
		}
		#endregion

		#region CreatedDate
		private System.DateTime _createdDate;
		public virtual System.DateTime CreatedDate
		{
			get{ return _createdDate;}
			set{ _createdDate = value;}
		}
		#endregion

		#region UpdatedDate
		private System.DateTime _updatedDate;
		public virtual System.DateTime UpdatedDate
		{
			get{ return _updatedDate;}
			set{ _updatedDate = value;}
		}
		#endregion

		#region Version
		private System.Byte[] _version;
		public virtual System.Byte[] Version
		{
			get{ return _version;}
			set{ _version = value;}
		}
		#endregion

		#region IsColors
		/// <summary>
		/// Initialized to an empty list; assigning through the setter swaps the whole collection
		/// rather than merging into it.
		/// </summary>
		private IList<Color> _isColors = new List<Color>();
		public virtual IList<Color> IsColors
		{
			get{ return _isColors;}
			set{ _isColors = value;}
		}
		#endregion

		#endregion
	}
}
