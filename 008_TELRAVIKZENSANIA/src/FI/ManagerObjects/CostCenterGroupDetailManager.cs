/*
 * Provides CostCenterGroupDetail data access on ManagerBase<CostCenterGroupDetail, int> and adds
 * one lookup returning the details of a given group. It filters through the detail's
 * CostCenterGroup property, the many-to-one link shown on that class, by joining to it in a
 * criteria query and comparing the group's Id.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class CostCenterGroupDetailManager : ManagerBase<CostCenterGroupDetail, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public CostCenterGroupDetailManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public CostCenterGroupDetailManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetByCostCenterGroup

        /// <summary>
        /// Get CostCenterGroupDetail by CostCenterGroup
        /// </summary>
        public IList<CostCenterGroupDetail> GetByCostCenterGroupID(int costCenterGroupCostCenterGroup)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(CostCenterGroupDetail));
			// The path "CostCenterGroup" must match the property on CostCenterGroupDetail;
			// renaming it breaks this lookup.
			ICriteria costCenterGroupCriteria = criteria.CreateCriteria("CostCenterGroup");
			costCenterGroupCriteria.Add(Restrictions.Eq("Id", costCenterGroupCostCenterGroup));
			// Details whose group link is null are left out by the join; an unknown group id
			// yields an empty list.
			return criteria.List<CostCenterGroupDetail>();                    
        }
        #endregion
    }
}
