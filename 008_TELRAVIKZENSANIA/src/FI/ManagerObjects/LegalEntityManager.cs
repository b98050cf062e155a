/*
 * Provides LegalEntity data access on ManagerBase<LegalEntity, int> and adds one lookup returning
 * the legal entities whose SetOfBook link has a given Id, through a criteria query joined to that
 * association.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class LegalEntityManager : ManagerBase<LegalEntity, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public LegalEntityManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public LegalEntityManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetBySetOfBook

        /// <summary>
        /// Get LegalEntity by SetOfBook
        /// </summary>
        public IList<LegalEntity> GetBySOBID(int setOfBook)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(LegalEntity));
			// "SetOfBook" names the many-to-one property on LegalEntity; entities with no set of
			// books are excluded by the join.
			ICriteria setOfBookCriteria = criteria.CreateCriteria("SetOfBook");
			setOfBookCriteria.Add(Restrictions.Eq("Id", setOfBook));
			// Returns every match, or an empty list when no entity links to that id.
			return criteria.List<LegalEntity>();                    
        }
        #endregion

    }
}
