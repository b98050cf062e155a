/*
 * Holds a size record with a code, name, sort number, base marker, optional factor, audit users
 * and dates, version bytes and a SizeGroup reference. It is serializable and keyed by Int32.
 * Through ILogicIdentity it reports SizeCode as its logical identity property. GetHashCode hashes
 * the type name with the scalar fields, while the user and SizeGroup references are left out.
 * Properties are virtual so NHibernate can proxy them.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	
[Serializable]
	public class Size : BusinessBase<System.Int32>,TELRAVIK.Framework.DataAccess.ILogicIdentity 
	{
		#region ILogicIdentity 成员
		/// <summary>
		/// One shared static array holds the identity property names.
		/// </summary>
		private static readonly string[] IdentityFields=new string[]{"SizeCode"};
		/// <summary>
		/// Returns the same array instance on every call, so a caller that writes into it changes
		/// the result for all Size objects.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return IdentityFields;
		}
		#endregion
				
		#region Default Constructor
		public Size(){}
		#endregion

        #region Override Method
        /// <summary>
        /// Appends eight fields after the type name with no separator. A SortNo of 12 with IsBase
        /// "3" yields the same text as SortNo 1 with IsBase "23". Editing any listed field changes
        /// the hash.
        /// </summary>
        public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._sizeCode);
			sb.Append(this._sizeName);
			sb.Append(this._sortNo);
			// IsBase is a string, so null appends nothing while any text is appended as it is.
			sb.Append(this._IsBase);
			// A null Factor appends nothing; a value such as 1.5 appends its string form.
			sb.Append(this._factor);
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// A non-null version adds only the array's type name, so byte changes do not move the
			// hash.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
         #endregion

		#region Persistent Properties
		#region SizeCode
		private System.String _sizeCode = String.Empty;
		public virtual System.String SizeCode
		{
			get{ return _sizeCode;}
			set{ _sizeCode = value;}
		}
		#endregion

		#region SizeName
		private System.String _sizeName = String.Empty;
		public virtual System.String SizeName
		{
			get{ return _sizeName;}
			set{ _sizeName = value;}
		}
		#endregion

		#region SortNo
		/// <summary>
		/// Defaults to 0 and is always appended, even when it is unset.
		/// </summary>
		private System.Int32 _sortNo;
		public virtual System.Int32 SortNo
		{
			get{ return _sortNo;}
			set{ _sortNo = value;}
		}
		#endregion

		#region IsBase
		private System.String _IsBase;
		public virtual System.String IsBase
		{
			get{ return _IsBase;}
			set{ _IsBase = value;}
		}
		#endregion

		#region Factor
		/// <summary>
		/// Nullable so a size can have no factor at all, which is distinct from a factor of 0.
		/// </summary>
		private System.Nullable<System.Decimal> _factor;
		public virtual System.Nullable<System.Decimal> Factor
		{
			get{ return _factor;}
			set{ _factor = value;}
		}
		#endregion

		#region UpdatedUser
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

		#region SizeGroupSizeGroup
		/// <summary>
		/// The backing field name differs from the property name SizeGroup; the reference is not
		/// part of GetHashCode.
		/// </summary>
		private SizeGroup _sizeGroupSizeGroup;
		public virtual SizeGroup SizeGroup
		{
			get
			{
				return _sizeGroupSizeGroup;
			}
			set
			{
				_sizeGroupSizeGroup = value;
			}
		}
		#endregion
		#endregion
	}
}
