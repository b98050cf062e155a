/*
 * Holds a color record with a code, name, description, series code, audit users and dates, version
 * bytes and a list of ColorGroup objects. It is a serializable persistent object with an Int32
 * key. Through ILogicIdentity it names ColorCode as its logical identity property. GetHashCode is
 * computed from scalar field values, while the user references and the group list are left out.
 * Each property is virtual so NHibernate can proxy it.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	
[Serializable]
	public class Color : BusinessBase<System.Int32>,TELRAVIK.Framework.DataAccess.ILogicIdentity 
	{
		#region ILogicIdentity 成员
		/// <summary>
		/// Returns the property name ColorCode, in a new array each call, so a caller can change
		/// the array without affecting other calls.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[]{"ColorCode"};
		}
		#endregion
				
		#region Default Constructor
		public Color(){}
		#endregion

        #region Override Method
        /// <summary>
        /// Joins the type name and field values with no separator before hashing. For example, code
        /// "A" with name "BC" and code "AB" with name "C" give the same string and so the same
        /// hash. The hash changes whenever a listed field is edited, so an instance should not be
        /// modified while it sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._colorCode);
			sb.Append(this._colorName);
			sb.Append(this._colorDesc);
			sb.Append(this._colorSeriesCode);
			// DateTime values append as their string form, so two dates that format alike add the
			// same text.
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// A non-null byte array appends only its type name, so the version's contents do not
			// affect the hash.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
         #endregion

		#region Persistent Properties
		#region ColorCode
		/// <summary>
		/// Initialized to an empty string, so the logical identity value is never null for a new
		/// instance unless it is set to null.
		/// </summary>
		private System.String _colorCode = String.Empty;
		public virtual System.String ColorCode
		{
			get{ return _colorCode;}
			set{ _colorCode = value;}
		}
		#endregion

		#region ColorName
		private System.String _colorName = String.Empty;
		public virtual System.String ColorName
		{
			get{ return _colorName;}
			set{ _colorName = value;}
		}
		#endregion

		#region ColorDesc
		private System.String _colorDesc;
		public virtual System.String ColorDesc
		{
			get{ return _colorDesc;}
			set{ _colorDesc = value;}
		}
		#endregion

		#region ColorSeriesCode
		/// <summary>
		/// An Int32 that defaults to 0; it is included in the hash even though it is not part of
		/// the logical identity.
		/// </summary>
		private System.Int32 _colorSeriesCode;
		public virtual System.Int32 ColorSeriesCode
		{
			get{ return _colorSeriesCode;}
			set{ _colorSeriesCode = value;}
		}
		#endregion

		#region UpdatedUser
		/// <summary>
		/// Not part of GetHashCode; edits to either user reference leave the hash unchanged.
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

		#region IsColorgroups
		/// <summary>
		/// Starts as an empty list so a new Color can take groups without a null check; the setter
		/// replaces the whole list.
		/// </summary>
		private IList<ColorGroup> _isColorgroups = new List<ColorGroup>();
		public virtual IList<ColorGroup> IsColorgroups
		{
			get{ return _isColorgroups;}
			set{ _isColorgroups = value;}
		}
		#endregion

		#endregion
	}
}
