/*
 * Queries StorageArea records through ManagerBase by entity, by BGEntity or by warehouse. Each
 * method joins the named association and returns all areas whose associated record has the given
 * Id.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for StorageAreaManager.
	/// </summary>
	public class StorageAreaManager : ManagerBase<StorageArea, int>
	{
		
		public StorageAreaManager()
		{
		}
		
		public StorageAreaManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<StorageArea> GetByEntityID(int entity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(StorageArea)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<StorageArea>();
             
            
        }
                
        public IList<StorageArea> GetByBGID(int bGEntity)
        {
			 
           
            // Entity and BGEntity are separate associations, so an area can match one Id and not
            // the other; choose the lookup for the association meant.
            return Session.GetISession().CreateCriteria(typeof(StorageArea)).CreateCriteria("BGEntity").Add(Restrictions.Eq("Id", bGEntity)).
					List<StorageArea>();
             
            
        }
                
        public IList<StorageArea> GetByWarehouseID(int warehouseWarehouse)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(StorageArea)).CreateCriteria("Warehouse").Add(Restrictions.Eq("Id", warehouseWarehouse)).
					List<StorageArea>();
             
            
        }
                
      }

}
