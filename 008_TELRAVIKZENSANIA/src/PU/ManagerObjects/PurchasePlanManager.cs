using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PurchasePlanManager
    /// </summary>
    public class PurchasePlanManager : ManagerBase<PurchasePlan, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PurchasePlanManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PurchasePlanManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PurchasePlan.BuyerEntity
        /// </summary>
        /// <param name="buyerEntity">
        /// PurchasePlan.BuyerEntity ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByBuyerID(int buyerEntity)
        {
            // Every lookup here builds a fresh criteria on PurchasePlan and adds no ordering, so
            // callers sort the result themselves if needed.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // CreateCriteria on the association makes an inner join, so plans with no BuyerEntity
            // never match. An id with no match returns an empty list, not null.
            ICriteria subCriteria = criteria.CreateCriteria("BuyerEntity");
            subCriteria.Add(Restrictions.Eq("Id", buyerEntity));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.Entity
        /// </summary>
        /// <param name="entity">
        /// PurchasePlan.Entity ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByEntityID(int entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // The association name is a string checked only when the query runs, so a renamed
            // property compiles but fails here.
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.SellerEntity
        /// </summary>
        /// <param name="sellerEntity">
        /// PurchasePlan.SellerEntity ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetBySellerID(int sellerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            ICriteria subCriteria = criteria.CreateCriteria("SellerEntity");
            subCriteria.Add(Restrictions.Eq("Id", sellerEntity));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.Item
        /// </summary>
        /// <param name="item">
        /// PurchasePlan.Item ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByItemID(int item)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // Item and StdItem are separate associations, so a plan that has only one of them set
            // appears only in the matching lookup.
            ICriteria subCriteria = criteria.CreateCriteria("Item");
            subCriteria.Add(Restrictions.Eq("Id", item));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.StdItem
        /// </summary>
        /// <param name="stdItem">
        /// PurchasePlan.StdItem ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByStdItemID(int stdItem)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // Filters on StdItem's Id, not Item's. Swapping the two strings would still compile
            // and return the wrong plans.
            ICriteria subCriteria = criteria.CreateCriteria("StdItem");
            subCriteria.Add(Restrictions.Eq("Id", stdItem));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.WorkGroup
        /// </summary>
        /// <param name="workGroup">
        /// PurchasePlan.WorkGroup ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByWorkGroupID(int workGroup)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            ICriteria subCriteria = criteria.CreateCriteria("WorkGroup");
            subCriteria.Add(Restrictions.Eq("Id", workGroup));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.PR
        /// </summary>
        /// <param name="pr">
        /// PurchasePlan.PR ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByPRID(int pr)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // PR and PRDetail are filtered independently, so a plan can match one lookup and not
            // the other.
            ICriteria subCriteria = criteria.CreateCriteria("PR");
            subCriteria.Add(Restrictions.Eq("Id", pr));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.PRDetail
        /// </summary>
        /// <param name="pRDetail">
        /// PurchasePlan.PRDetail ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByPRDetailID(int pRDetail)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // "PRDetail" must equal the mapped property name, and a mismatch surfaces only at run
            // time.
            ICriteria subCriteria = criteria.CreateCriteria("PRDetail");
            subCriteria.Add(Restrictions.Eq("Id", pRDetail));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.SourcePlanPurchasePlan
        /// </summary>
        /// <param name="sourcePlanPurchasePlan">
        /// PurchasePlan.SourcePlanPurchasePlan ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetBySourcePlanID(int sourcePlanPurchasePlan)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // This returns plans whose SourcePlanPurchasePlan has the given Id. Plans with no
            // source plan are excluded by the inner join.
            ICriteria subCriteria = criteria.CreateCriteria("SourcePlanPurchasePlan");
            subCriteria.Add(Restrictions.Eq("Id", sourcePlanPurchasePlan));

            return criteria.List<PurchasePlan>();
        }

        /// <summary>
        /// Get By PurchasePlan.OrderDetail
        /// </summary>
        /// <param name="orderDetail">
        /// PurchasePlan.OrderDetail ID
        /// </param>
        /// <returns>
        /// IList<PurchasePlan>
        /// </returns>
        public IList<PurchasePlan> GetByOrderDetailID(int orderDetail)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchasePlan));
            
            // This is an inner join on OrderDetail, so plans not yet linked to an order detail
            // never appear here.
            ICriteria subCriteria = criteria.CreateCriteria("OrderDetail");
            subCriteria.Add(Restrictions.Eq("Id", orderDetail));

            return criteria.List<PurchasePlan>();
        }
        
        #endregion
    }
}
