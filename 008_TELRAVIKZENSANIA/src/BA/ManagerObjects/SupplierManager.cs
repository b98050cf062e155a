/*
 * Loads Supplier records through ManagerBase and adds a lookup of suppliers by the Id of their
 * BPGroup.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for SupplierManager.
	/// </summary>
	public class SupplierManager : ManagerBase<Supplier, int>
	{
		
				
		public SupplierManager()
		{
		}
		
		public SupplierManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Supplier> GetByBPGroupID(int bPGroupBPGroup)
        {
			 
           
            // Joins BPGroup and matches its Id, returning every supplier in that group, or an
            // empty list.
            return Session.GetISession().CreateCriteria(typeof(Supplier)).CreateCriteria("BPGroup").Add(Restrictions.Eq("Id", bPGroupBPGroup)).
					List<Supplier>();
             
            
        }
                
      }

}
