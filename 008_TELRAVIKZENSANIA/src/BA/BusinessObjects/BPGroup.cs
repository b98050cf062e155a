/*
 * Holds a BP group as a serializable BusinessBase<int> object that also implements ILogicIdentity.
 * It carries its entity, type, code, name, description, audit data and lists of customers and
 * suppliers. GetLogicIdentityPropertyNames returns four property paths. GetHashCode hashes a
 * different set of fields: it leaves out BGEntity and includes the name, description and dates.
 * The two lists start empty, and no setter links their items back to this group.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	
	[Serializable]
	public class BPGroup : BusinessBase<int>, ILogicIdentity
	{
    
		// Public methods
		public virtual string[] GetLogicIdentityPropertyNames(){
			// The strings must match the property names on this class exactly. "BGEntity.Id" is a
			// dotted path through the BGEntity reference to that entity's Id. Renaming any of
			// these properties without updating the array leaves the names stale, and while
			// BGEntity is null the first path has nothing to read.
			return new string[] {
				"BGEntity.Id",
				"BPGroupType",
				"GlobalPRCode",
				"BPGroupCode"
			};
		}
		
		// Constructors
		public BPGroup() {}

		/// <summary>
		/// Appends the type name and eight fields with no separators. BPGroupType 1 with
		/// BPGroupCode "23" matches BPGroupType 12 with "3" when the other fields agree.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._globalPRCode);
			builder.Append(this._bPGroupType);
			builder.Append(this._bPGroupCode);
			builder.Append(this._bPGroupName);
			// _bPGroupDesc has no initializer, so it may be null, and then it appends nothing to
			// the hash text.
			builder.Append(this._bPGroupDesc);
			builder.Append(this._createdDate);
			builder.Append(this._updatedDate);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual Int32 GlobalPRCode
       {
           get
           {
               return _globalPRCode;
           }
           set
           {
               _globalPRCode = value;
           }
       }
       
		/// <summary>
		/// Not part of the hash, yet its Id is the first logic-identity property.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BGEntity
       {
           get
           {
					return _bGEntity;
				}
           set
           {
               _bGEntity = value;
           }
       }
       
		public virtual Int32 BPGroupType
       {
           get
           {
               return _bPGroupType;
           }
           set
           {
               _bPGroupType = value;
           }
       }
       
		public virtual String BPGroupCode
       {
           get
           {
               return _bPGroupCode;
           }
           set
           {
               _bPGroupCode = value;
           }
       }
       
		public virtual String BPGroupName
       {
           get
           {
               return _bPGroupName;
           }
           set
           {
               _bPGroupName = value;
           }
       }
       
		public virtual String BPGroupDesc
       {
           get
           {
               return _bPGroupDesc;
           }
           set
           {
               _bPGroupDesc = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
       {
           get
           {
					return _createdUser;
				}
           set
           {
               _createdUser = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
       {
           get
           {
					return _updatedUser;
				}
           set
           {
               _updatedUser = value;
           }
       }
       
		public virtual DateTime CreatedDate
       {
           get
           {
               return _createdDate;
           }
           set
           {
               _createdDate = value;
           }
       }
       
		public virtual DateTime UpdatedDate
       {
           get
           {
               return _updatedDate;
           }
           set
           {
               _updatedDate = value;
           }
       }
       
		public virtual byte[] Version
       {
           get
           {
               return _version;
           }
           set
           {
               _version = value;
           }
       }
       
		/// <summary>
		/// Nothing in this class updates the Customer objects held here; the relationship exists
		/// only through this list.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Customer> BaCustomers
       {
           get
           {
               return _baCustomers;
           }
           set
           {
               _baCustomers = value;
           }
       }
       
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Supplier> BaSuppliers
       {
           get
           {
               return _baSuppliers;
           }
           set
           {
               _baSuppliers = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _globalPRCode;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _bGEntity;
		private Int32 _bPGroupType;
		private String _bPGroupCode = String.Empty;
		private String _bPGroupName = String.Empty;
		private String _bPGroupDesc;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private byte[] _version;
		/// <summary>
		/// Starts as an empty List, so callers can add to it without a null check until the setter
		/// replaces it.
		/// </summary>
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Customer> _baCustomers = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Customer>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Supplier> _baSuppliers = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Supplier>();
	}
}

#pragma warning restore 1591
