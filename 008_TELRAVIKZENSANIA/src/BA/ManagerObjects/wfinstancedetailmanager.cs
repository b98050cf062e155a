/*
 * Loads WFInstanceDetail records through ManagerBase and adds a lookup of details by workflow
 * template Id.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for WFInstanceDetailManager.
	/// </summary>
	public class WFInstanceDetailManager : ManagerBase<WFInstanceDetail, int>
	{
		
		public WFInstanceDetailManager()
		{
		}
		
		public WFInstanceDetailManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<WFInstanceDetail> GetByWFTemplateID(int wFTemplateWFTemplate)
        {
			 
           
            // Joins the WFTemplate association and matches its Id, so every detail row tied to
            // that template comes back in one list, or an empty list.
            return Session.GetISession().CreateCriteria(typeof(WFInstanceDetail)).CreateCriteria("WFTemplate").Add(Restrictions.Eq("Id", wFTemplateWFTemplate)).
					List<WFInstanceDetail>();
             
            
        }
                
      }

}
