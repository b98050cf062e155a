/*
 * Reads ItemVendor records in two ways. GetItemVendors takes caller-supplied Filter objects, turns
 * each into a criterion with the inherited ConvertFilterToCriterion, adds them to the inherited
 * search builder and lists the result. The four ByRelation methods each build a fresh NHibernate
 * criteria from this.Session, join one association (Entity, VendorEntity, Item or StdItem) and
 * match its Id. Only GetItemVendors touches the search field; the ByRelation lookups do not use
 * it.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemVendorManager: ManagerBase<ItemVendor, Int32>
    {
        /// <summary>
        /// 取得供應商品料號
        /// </summary>
        /// <param name="filters">擴充之Filter資料</param>
        /// <returns></returns>
        public ZENSANIAList<ItemVendor> GetItemVendors(List<Filter> filters)
        {
            // Builds on the inherited search field rather than a new Search<ItemVendor>.
            Search<ItemVendor> search = this.search;

            // A null filters list is skipped, just like an empty one, so the search runs with no
            // conditions added here.
            if (filters != null)
            {
                foreach (Filter filter in filters)
                {
                    // Criteria are added in list order, one for each Filter.
                    search.AddCondition(ConvertFilterToCriterion(filter));
                }
            }
            // The list is not paged; every row the search returns comes back.
            return search.List();
        }

        #region Constructor

        public ItemVendorManager() : base() { }

        public ItemVendorManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="entity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<ItemVendor> GetByEntityID(Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ItemVendor));
            // The inner join on Entity leaves out vendor rows with no Entity; passing 6 lists only
            // rows whose Entity Id is 6.
            ICriteria childCriteria = criteria.CreateCriteria("Entity");
            childCriteria.Add(Expression.Eq("Id", entity));
            return criteria.List<ItemVendor>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="vendorEntity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<ItemVendor> GetByVendorID(Int32 vendorEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ItemVendor));
            // This joins VendorEntity, a different association from Entity above, so the same
            // number can match different rows in the two methods.
            ICriteria childCriteria = criteria.CreateCriteria("VendorEntity");
            childCriteria.Add(Expression.Eq("Id", vendorEntity));
            return criteria.List<ItemVendor>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="item">關連物件識別碼</param>
        /// <returns></returns>
        public IList<ItemVendor> GetByItemID(Int32 item)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ItemVendor));
            // This matches on the Item association's Id. Rows whose Item is null are dropped by
            // the inner join.
            ICriteria childCriteria = criteria.CreateCriteria("Item");
            childCriteria.Add(Expression.Eq("Id", item));
            return criteria.List<ItemVendor>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="stdItem">關連物件識別碼</param>
        /// <returns></returns>
        public IList<ItemVendor> GetByStdItemID(Int32 stdItem)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ItemVendor));
            // This matches on the StdItem association's Id. Use it to list a standard item's
            // vendor rows when no single Item is known.
            ICriteria childCriteria = criteria.CreateCriteria("StdItem");
            childCriteria.Add(Expression.Eq("Id", stdItem));
            return criteria.List<ItemVendor>();
        }
        #endregion
    }
}
