/*
 * Links a catalog group id to an entity id as two plain integers with a version array and no
 * object references.
 */
using System;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class EntityCatalog: BusinessBase<int>
	{
				
		#region Attributs
		
		private int _catalogGroupID;
		
		private int _entityID;
		
		private byte[] _version;
		    #endregion
			
		    #region Constructors
        public EntityCatalog() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// The hash text is the type name, both ids and the version joined directly, so ids 1 and
        /// 23 give the same text "123" as ids 12 and 3.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._catalogGroupID);          	      
			hashCodeStrBld.Append(this._entityID);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual int CatalogGroupID 
		{
		    get { return _catalogGroupID;  }
		    set { _catalogGroupID = value; }
		}
		
		
		public virtual int EntityID 
		{
		    get { return _entityID;  }
		    set { _entityID = value; }
		}
		
		
		public virtual byte[] Version 
		{
		    get { return _version;  }
		    set { _version = value; }
		}
		#endregion
	}
}
