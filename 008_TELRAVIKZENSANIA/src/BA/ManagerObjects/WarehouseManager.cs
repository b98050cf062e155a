/*
 * Queries Warehouse records through ManagerBase by BGEntity Id or by entity Id, each joining one
 * association and returning all matches.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for WarehouseManager.
	/// </summary>
	public class WarehouseManager : ManagerBase<Warehouse, int>
	{
		
		public WarehouseManager()
		{
		}
		
		public WarehouseManager(INHibernateSession session) : base(session) {}  
        
        
        /// <summary>
        /// BGEntity and Entity are separate associations, so the two lookups can return different
        /// warehouses for the same number.
        /// </summary>
        public IList<Warehouse> GetByBGID(int bGEntity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Warehouse)).CreateCriteria("BGEntity").Add(Restrictions.Eq("Id", bGEntity)).
					List<Warehouse>();
             
            
        }
                
        public IList<Warehouse> GetByEntityID(int entity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Warehouse)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<Warehouse>();
             
            
        }
                
      }

}
