/*
 * Provides CostCenter data access on ManagerBase<CostCenter, int> and adds three lookups, one for
 * each many-to-one link on CostCenter: ControlCenter, LegalEntity and ProfitCenterCostCenter. Each
 * builds a criteria query on CostCenter, opens a sub-criteria that joins the named association,
 * restricts the associated object's Id and lists the results. The three methods are independent
 * and can be called in any order on the same manager.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class CostCenterManager : ManagerBase<CostCenter, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public CostCenterManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public CostCenterManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetByControlCenter

        /// <summary>
        /// Get CostCenter by ControlCenter
        /// </summary>
        public IList<CostCenter> GetByControlCenterID(int controlCenterControlCenter)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(CostCenter));
			// The path must match the CostCenter property name; cost centers with no control
			// center are dropped by the join.
			ICriteria controlCenterCriteria = criteria.CreateCriteria("ControlCenter");
			controlCenterCriteria.Add(Restrictions.Eq("Id", controlCenterControlCenter));
			return criteria.List<CostCenter>();                    
        }
        #endregion
		
		#region GetByLegalEntity

        /// <summary>
        /// Get CostCenter by LegalEntity
        /// </summary>
        public IList<CostCenter> GetByLegalEntityID(int legalEntityLegalEntity)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(CostCenter));
			// Same pattern through the LegalEntity link; an id no cost center links to gives an
			// empty list.
			ICriteria legalEntityCriteria = criteria.CreateCriteria("LegalEntity");
			legalEntityCriteria.Add(Restrictions.Eq("Id", legalEntityLegalEntity));
			return criteria.List<CostCenter>();                    
        }
        #endregion
		
		#region GetByProfitCenter

        /// <summary>
        /// Get CostCenter by ProfitCenter
        /// </summary>
        public IList<CostCenter> GetByProfitCenterID(int profitCenterCostCenter)
        {
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(CostCenter));
			// Joins the self-reference to another CostCenter, so this returns the cost centers
			// whose ProfitCenterCostCenter has the given Id, not the cost center with that Id.
			ICriteria profitCenterCriteria = criteria.CreateCriteria("ProfitCenterCostCenter");
			profitCenterCriteria.Add(Restrictions.Eq("Id", profitCenterCostCenter));
			return criteria.List<CostCenter>();                    
        }
        #endregion
    }
}
