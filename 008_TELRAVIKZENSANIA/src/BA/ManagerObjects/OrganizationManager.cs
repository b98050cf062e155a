/*
 * Loads Organization records through ManagerBase and adds a lookup of organizations by payment
 * term.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for OrganizationManager.
	/// </summary>
	public class OrganizationManager : ManagerBase<Organization, int>
	{
		
		public OrganizationManager()
		{
		}
		
		public OrganizationManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Organization> GetByPaymentTermID(int paymentTermPaymentTerm)
        {
			 
           
            // Joins the PaymentTerm association and matches its Id, returning every organization
            // on that term, or an empty list.
            return Session.GetISession().CreateCriteria(typeof(Organization)).CreateCriteria("PaymentTerm").Add(Restrictions.Eq("Id", paymentTermPaymentTerm)).
					List<Organization>();
             
            
        }
                
      }

}
