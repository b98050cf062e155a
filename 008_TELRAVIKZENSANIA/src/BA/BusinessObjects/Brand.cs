/*
 * Holds a brand under a BGEntity as a serializable BusinessBase<int> object that also implements
 * ILogicIdentity. It carries a code, name, description, four UDF strings, a status, audit users
 * and dates and a version. It also holds lists of related StdItem, Theme, Wave, PriceListDetail
 * and ProductLine objects, some from the IS and SD namespaces. Its logic identity names
 * BGEntity.Id and BrandCode. GetHashCode uses a separate set: the eleven scalar and date fields,
 * without BGEntity, the users or any list.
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
	public class Brand : BusinessBase<int>, ILogicIdentity
	{
    
		// Public methods
		public virtual string[] GetLogicIdentityPropertyNames(){
			// The names are plain strings, so renaming BGEntity, its Id or BrandCode requires
			// updating this array. "BGEntity.Id" reaches through the entity reference, which is
			// null on a new instance.
			return new string[] {
				"BGEntity.Id",
				"BrandCode"
			};
		}
		
		// Constructors
		public Brand() {}

		/// <summary>
		/// UDF1 to UDF4 are appended back to back. UDF1 "a" with UDF2 null produces the same text
		/// as UDF1 null with UDF2 "a", so moving a value between these slots does not change the
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._brandCode);
			builder.Append(this._brandName);
			builder.Append(this._brandDesc);
			builder.Append(this._uDF1);
			builder.Append(this._uDF2);
			builder.Append(this._uDF3);
			builder.Append(this._uDF4);
			builder.Append(this._status);
			// Dates are formatted through the current culture, so the same Brand can hash
			// differently under another culture setting.
			builder.Append(this._createdDate);
			builder.Append(this._updatedDate);
			// Contributes only the array type name, so two brands differing only in Version bytes
			// hash alike.
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual String BrandCode
       {
           get
           {
               return _brandCode;
           }
           set
           {
               _brandCode = value;
           }
       }
       
		public virtual String BrandName
       {
           get
           {
               return _brandName;
           }
           set
           {
               _brandName = value;
           }
       }
       
		public virtual String BrandDesc
       {
           get
           {
               return _brandDesc;
           }
           set
           {
               _brandDesc = value;
           }
       }
       
		/// <summary>
		/// UDF1 to UDF4 are free strings with no initializer, so each stays null until it is set.
		/// </summary>
		public virtual String UDF1
       {
           get
           {
               return _uDF1;
           }
           set
           {
               _uDF1 = value;
           }
       }
       
		public virtual String UDF2
       {
           get
           {
               return _uDF2;
           }
           set
           {
               _uDF2 = value;
           }
       }
       
		public virtual String UDF3
       {
           get
           {
               return _uDF3;
           }
           set
           {
               _uDF3 = value;
           }
       }
       
		public virtual String UDF4
       {
           get
           {
               return _uDF4;
           }
           set
           {
               _uDF4 = value;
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
		/// Not hashed, but half of the logic identity. While it is null, the "BGEntity.Id" path has
		/// nothing to read.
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
       
		/// <summary>
		/// None of the five lists is part of the hash or the logic identity, and adding an item
		/// sets no link on the item.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem> StdItems
       {
           get
           {
               return _stdItems;
           }
           set
           {
               _stdItems = value;
           }
       }
       
		/// <summary>
		/// Themes and Waves come from the IS namespace and PriceListDetails from SD, so this
		/// class's lists span three namespaces.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Theme> Themes
       {
           get
           {
               return _themes;
           }
           set
           {
               _themes = value;
           }
       }
       
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Wave> Waves
       {
           get
           {
               return _waves;
           }
           set
           {
               _waves = value;
           }
       }
       
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail> PriceListDetails
       {
           get
           {
               return _priceListDetails;
           }
           set
           {
               _priceListDetails = value;
           }
       }
       
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ProductLine> ProductLines
       {
           get
           {
               return _productLines;
           }
           set
           {
               _productLines = value;
           }
       }
       
       
       
       
		// Private fields
		private String _brandCode = String.Empty;
		private String _brandName = String.Empty;
		private String _brandDesc;
		private String _uDF1;
		private String _uDF2;
		private String _uDF3;
		private String _uDF4;
		private Int32 _status;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _bGEntity;
		/// <summary>
		/// Every list field starts as a new empty List, so a fresh Brand exposes five non-null,
		/// empty collections until a setter replaces one.
		/// </summary>
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem> _stdItems = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Theme> _themes = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Theme>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Wave> _waves = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Wave>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail> _priceListDetails = new List<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ProductLine> _productLines = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ProductLine>();
	}
}

#pragma warning restore 1591
