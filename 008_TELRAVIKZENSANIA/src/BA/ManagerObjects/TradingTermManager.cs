/*
 * Loads TradingTerm records through ManagerBase and adds a lookup of the trading terms attached to
 * one entity.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for TradingTermManager.
	/// </summary>
	public class TradingTermManager : ManagerBase<TradingTerm, int>
	{
		
		public TradingTermManager()
		{
		}
		
		public TradingTermManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<TradingTerm> GetByEntityID(int entity)
        {
			 
           
            // Joins the Entity association and filters on its Id, returning every term for that
            // entity.
            return Session.GetISession().CreateCriteria(typeof(TradingTerm)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<TradingTerm>();
             
            
        }
                
      }

}
