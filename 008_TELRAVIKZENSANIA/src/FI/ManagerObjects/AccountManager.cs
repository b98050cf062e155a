/*
 * Provides Account data access on top of ManagerBase<Account, int> and adds two lookups that
 * filter accounts by the Id of a linked chart of accounts or set of books. Each builds an
 * NHibernate criteria query on Account, opens a sub-criteria on the association property,
 * restricts that associated entity's Id and lists the results.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class AccountManager : ManagerBase<Account, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public AccountManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public AccountManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetByChartOfAccount

        /// <summary>
        /// Get Account by ChartOfAccount
        /// </summary>
        public IList<Account> GetByCOAID(int cOAChartOfAccount)
        {
			// A sub-criteria on an association joins the associated entity, as an inner join by
			// default, so accounts whose link is null never match; the property name string must
			// match the mapped name on Account.
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Account));
			ICriteria chartOfAccountCriteria = criteria.CreateCriteria("COAChartOfAccount");
			chartOfAccountCriteria.Add(Restrictions.Eq("Id", cOAChartOfAccount));
			// Returns the matching accounts, or an empty list when no account links to that id.
			return criteria.List<Account>();                    
        }
        #endregion
		
		#region GetBySetOfBook

        /// <summary>
        /// Get Account by SetOfBook
        /// </summary>
        public IList<Account> GetBySOBID(int sOBSetOfBook)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Account));
			ICriteria setOfBookCriteria = criteria.CreateCriteria("SOBSetOfBook");
			setOfBookCriteria.Add(Restrictions.Eq("Id", sOBSetOfBook));
			// Same join-and-filter pattern over the SOBSetOfBook association; an unknown id yields
			// an empty list.
			return criteria.List<Account>();                    
        }
        #endregion
    }
}
