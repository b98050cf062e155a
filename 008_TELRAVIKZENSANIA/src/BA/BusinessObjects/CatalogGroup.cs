/*
 * Holds a catalog group as a serializable BusinessBase<int> object implementing ILogicIdentity. It
 * carries a BGID, a code, a name, audit users and dates, a version and a list of Entity objects.
 * Unlike the classes that refer to BGEntity, this one keeps BGID as a plain Int32 and names it
 * directly as a logic-identity property, together with CatalogGroupCode. The hash covers BGID,
 * code, name, dates and version.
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
	public class CatalogGroup : BusinessBase<int>, ILogicIdentity
	{
    
		// Public methods
		public virtual string[] GetLogicIdentityPropertyNames(){
			// Both names are direct properties with no dotted path, so neither path goes through a
			// reference that could be null. Renaming either property requires changing these
			// strings.
			return new string[] {
				"BGID",
				"CatalogGroupCode"
			};
		}
		
		// Constructors
		public CatalogGroup() {}

		/// <summary>
		/// BGID 1 with CatalogGroupCode "23" gives the same text as BGID 12 with "3". The users and
		/// the BaEntitys list are not included, and dates are formatted through the current
		/// culture.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._bGID);
			builder.Append(this._catalogGroupCode);
			builder.Append(this._catalogGroupName);
			builder.Append(this._createdDate);
			builder.Append(this._updatedDate);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual Int32 BGID
       {
           // An unset BGID is 0, which still appends "0" to the hash text and is what the logic
           // identity reads.
           get
           {
               return _bGID;
           }
           set
           {
               _bGID = value;
           }
       }
       
		public virtual String CatalogGroupCode
       {
           get
           {
               return _catalogGroupCode;
           }
           set
           {
               _catalogGroupCode = value;
           }
       }
       
		public virtual String CatalogGroupName
       {
           get
           {
               return _catalogGroupName;
           }
           set
           {
               _catalogGroupName = value;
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
		/// Starts as an empty List, and nothing in this class updates the Entity objects it holds
		/// or their links back to this group.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity> BaEntitys
       {
           get
           {
               return _baEntitys;
           }
           set
           {
               _baEntitys = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _bGID;
		private String _catalogGroupCode = String.Empty;
		private String _catalogGroupName = String.Empty;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private byte[] _version;
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity> _baEntitys = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity>();
	}
}

#pragma warning restore 1591
