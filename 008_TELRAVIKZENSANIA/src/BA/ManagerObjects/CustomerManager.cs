/*
 * Reads Customer records through NHibernate criteria queries, on top of the generic ManagerBase
 * keyed by an int id. Both finders take the Id of one associated object, join to that association
 * and return every customer linked to it.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class CustomerManager : ManagerBase<Customer, int>
    {
        public CustomerManager() {}
        public CustomerManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Creates a subcriteria on the BPGroup association, which NHibernate joins by default as
        /// an inner join, and keeps customers whose BPGroup Id equals bPGroup. A customer with no
        /// BPGroup can never match, and an unknown id yields an empty list.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Customer> GetByBPGroupID(int bPGroup)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Customer));
            ICriteria assocCrit = crit.CreateCriteria("BPGroup");
            assocCrit.Add(Restrictions.Eq("Id", bPGroup));
            return crit.List<Customer>();
        }
        /// <summary>
        /// Same join-and-filter pattern, applied to the WorkGroup association instead of BPGroup.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Customer> GetByWorkGroupID(int workGroup)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Customer));
            ICriteria assocCrit = crit.CreateCriteria("WorkGroup");
            assocCrit.Add(Restrictions.Eq("Id", workGroup));
            return crit.List<Customer>();
        }
    
    }
}
