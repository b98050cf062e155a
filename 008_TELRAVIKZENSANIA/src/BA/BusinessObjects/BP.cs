/*
 * Holds a BP record as a serializable BusinessBase<int> object. It carries a GlobalPRCode, a
 * status, created and updated users and dates, a version, a link to an OriginalBP and three Entity
 * references. Every property is a plain field wrapper with no checks. The hash reads only the five
 * scalar fields, so reassigning any user, entity or OriginalBP reference leaves it unchanged.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Text;
	
	[Serializable]
	public class BP : BusinessBase<int>
	{
		// Constructors
		public BP() {}

		/// <summary>
		/// Concatenates the type name, GlobalPRCode, Status, both dates and Version with no
		/// separator. GlobalPRCode 1 with Status 23 gives the same text as 12 with 3 when the dates
		/// and version match.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._globalPRCode);
			builder.Append(this._status);
			// Dates pass through Append(object) and the current culture's DateTime format. A date
			// that was never set still appends the text of default(DateTime), not nothing.
			builder.Append(this._createdDate);
			builder.Append(this._updatedDate);
			// The array's type name stands in for the version here, so the version bytes do not
			// affect the result.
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
       
		public virtual Int32 Status
       {
           get
           {
               return _status;
           }
           set
           {
               _status = value;
           }
       }
       
		/// <summary>
		/// The created and updated users and dates are independent fields, so setting CreatedUser
		/// does not stamp CreatedDate, and the reverse holds too.
		/// </summary>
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
		/// A reference to another BP of the same type; no check is made on what it points to, and
		/// it is excluded from the hash.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BP OriginalBP
       {
           get
           {
					return _originalBP;
				}
           set
           {
               _originalBP = value;
           }
       }
       
		/// <summary>
		/// Entity, OwnerEntity and PartnerEntity are three separate references of the same type;
		/// none is derived from another, and none is hashed.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
       {
           get
           {
					return _entity;
				}
           set
           {
               _entity = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity OwnerEntity
       {
           get
           {
					return _ownerEntity;
				}
           set
           {
               _ownerEntity = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity PartnerEntity
       {
           get
           {
					return _partnerEntity;
				}
           set
           {
               _partnerEntity = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _globalPRCode;
		private Int32 _status;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		/// <summary>
		/// Starts as default(DateTime), so an unset date cannot be told apart from one explicitly
		/// set to that value.
		/// </summary>
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BP _originalBP;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _ownerEntity;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _partnerEntity;
	}
}

#pragma warning restore 1591
