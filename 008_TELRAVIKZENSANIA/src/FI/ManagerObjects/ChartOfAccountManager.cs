/*
 * Provides ChartOfAccount data access on ManagerBase<ChartOfAccount, int> and adds one lookup
 * returning the charts whose BGEntity association has a given Id, through a criteria query with a
 * joined sub-criteria.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class ChartOfAccountManager : ManagerBase<ChartOfAccount, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public ChartOfAccountManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public ChartOfAccountManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetByBGEntity

        /// <summary>
        /// Get ChartOfAccount by BGEntity
        /// </summary>
        public IList<ChartOfAccount> GetByBGID(int bGEntity)
        {
			// Criteria on ChartOfAccount, a sub-criteria joining BGEntity and an equality test on
			// that entity's Id; charts with no BGEntity are dropped by the join.
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ChartOfAccount));
			ICriteria setOfBookCriteria = criteria.CreateCriteria("BGEntity");
			setOfBookCriteria.Add(Restrictions.Eq("Id", bGEntity));
			// An id that no chart links to gives an empty list.
			return criteria.List<ChartOfAccount>();                    
        }
        #endregion

    }
}
