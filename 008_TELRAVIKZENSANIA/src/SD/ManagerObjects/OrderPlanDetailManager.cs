/*
 * Returns OrderPlanDetail lists filtered by the Id of a StorageArea, Order or OrderDetail
 * association. Each method builds a fresh NHibernate criteria on the session from ManagerBase,
 * joins one association and restricts its Id to the argument.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class OrderPlanDetailManager : ManagerBase<OrderPlanDetail, int>
    {
        public OrderPlanDetailManager() { }
        public OrderPlanDetailManager(INHibernateSession session) : base(session) { }


        public IList<OrderPlanDetail> GetByStorageAreaID(int storageArea)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderPlanDetail));

            // The restriction sits on the joined StorageArea, so "Id" means that entity's
            // identifier, not the OrderPlanDetail's own.
            ICriteria subCriteria = criteria.CreateCriteria("StorageArea");
            subCriteria.Add(Restrictions.Eq("Id", storageArea));

            return criteria.List<OrderPlanDetail>();
        }

        public IList<OrderPlanDetail> GetByOrderID(int order)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderPlanDetail));

            ICriteria subCriteria = criteria.CreateCriteria("Order");
            subCriteria.Add(Restrictions.Eq("Id", order));

            return criteria.List<OrderPlanDetail>();
        }

        /// <summary>
        /// Filters by the detail line rather than by the whole order; no match yields an empty
        /// list, not null.
        /// </summary>
        public IList<OrderPlanDetail> GetByOrderDetailID(int orderDetail)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderPlanDetail));

            ICriteria subCriteria = criteria.CreateCriteria("OrderDetail");
            subCriteria.Add(Restrictions.Eq("Id", orderDetail));

            return criteria.List<OrderPlanDetail>();
        }
    }
}
