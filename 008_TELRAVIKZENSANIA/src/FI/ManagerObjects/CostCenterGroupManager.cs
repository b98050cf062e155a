/*
 * Provides CostCenterGroup data access on ManagerBase<CostCenterGroup, int> and adds one lookup
 * returning the groups whose ControlCenter link has a given Id, by joining that association in an
 * NHibernate criteria query.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class CostCenterGroupManager : ManagerBase<CostCenterGroup, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public CostCenterGroupManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public CostCenterGroupManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetByControlCenter

        /// <summary>
        /// Get CostCenterGroup by ControlCenter
        /// </summary>
        public IList<CostCenterGroup> GetByControlCenterID(int controlCenterControlCenter)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(CostCenterGroup));
			// "ControlCenter" names the many-to-one property on CostCenterGroup; the sub-criteria
			// joins it so the Id test applies to the control center.
			ICriteria controlCenterCriteria = criteria.CreateCriteria("ControlCenter");
			controlCenterCriteria.Add(Restrictions.Eq("Id", controlCenterControlCenter));
			// Returns all matching groups, or an empty list.
			return criteria.List<CostCenterGroup>();                    
        }
        #endregion
    }
}
