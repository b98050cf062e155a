/*
 * Provides lookups of DNDetail records through NHibernate criteria, one for each association:
 * Item, StdItem, DN, Order and OrderPlanDetail. Every method follows the same path. It opens a
 * criteria on DNDetail from the ManagerBase session, joins the named association as a
 * sub-criteria, restricts that associated entity's Id to the argument and lists the root DNDetail
 * objects.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class DNDetailManager : ManagerBase<DNDetail, int>
    {
		/// <summary>
		/// Initializes a new instance of the DNDetailManager class.
		/// </summary>
        public DNDetailManager()
            : base() {}

		/// <summary>
		/// Initializes a new instance of the DNDetailManager class.
		/// </summary>
		/// <param name="session">Session to query with</param>
        public DNDetailManager(INHibernateSession session)
            : base(session) {}

        #region Custom Queries
		/// <summary>
		/// CreateCriteria on an association path uses an inner join, so details whose Item is null
		/// are never returned. An id with no match yields an empty list.
		/// </summary>
		public IList<DNDetail> GetByItemID(int item)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNDetail));

			ICriteria sCriteriaItem = criteria.CreateCriteria("Item");
			sCriteriaItem.Add(Restrictions.Eq("Id", item));

			// No ordering is added, so rows come back in whatever order the database returns them.
			return criteria.List<DNDetail>();
		}

		public IList<DNDetail> GetByStdItemID(int stdItem)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNDetail));

			ICriteria sCriteriaStdItem = criteria.CreateCriteria("StdItem");
			sCriteriaStdItem.Add(Restrictions.Eq("Id", stdItem));

			return criteria.List<DNDetail>();
		}

		/// <summary>
		/// For example, GetByDNID(42) returns every DNDetail whose DN has Id 42.
		/// </summary>
		public IList<DNDetail> GetByDNID(int dn)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNDetail));

			ICriteria sCriteriaDN = criteria.CreateCriteria("DN");
			sCriteriaDN.Add(Restrictions.Eq("Id", dn));

			return criteria.List<DNDetail>();
		}

		public IList<DNDetail> GetByOrderID(int order)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNDetail));

			ICriteria sCriteriaOrder = criteria.CreateCriteria("Order");
			sCriteriaOrder.Add(Restrictions.Eq("Id", order));

			return criteria.List<DNDetail>();
		}

		/// <summary>
		/// The same query shape against the OrderPlanDetail association, giving a database-side
		/// view of the DNDetail rows tied to one OrderPlanDetail.
		/// </summary>
		public IList<DNDetail> GetByOrderPlanDetailID(int orderPlanDetail)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNDetail));

			ICriteria sCriteriaOrderPlanDetail = criteria.CreateCriteria("OrderPlanDetail");
			sCriteriaOrderPlanDetail.Add(Restrictions.Eq("Id", orderPlanDetail));

			return criteria.List<DNDetail>();
		}

        #endregion

    } // End DNDetailManager Class
} // End namespace
