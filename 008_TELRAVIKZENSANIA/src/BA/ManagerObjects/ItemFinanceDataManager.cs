/*
 * Reads ItemFinanceData records, extending the int-keyed ManagerBase. One lookup picks a single
 * row for a StdItem, entity and either a specific Item or none. Two list finders join the Item or
 * StdItemStdItem association and match its Id.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemFinanceDataManager : ManagerBase<ItemFinanceData, int>
    {
        /// <summary>
        /// Returns the first matching row, or null when nothing matches. With isStd true the itemId
        /// argument is ignored and only rows with a null ItemID qualify.
        /// </summary>
        public ItemFinanceData GetFinanceDataByEntityId(int stdItemId, int itemId, bool isStd, int entityId)
        {
            // Conditions name the scalar properties StdItemID, EntityID and ItemID directly, not
            // association paths. Rows are sorted by ItemID ascending, so when several match, the
            // lowest ItemID is returned.
            Search<ItemFinanceData> search = new Search<ItemFinanceData>()
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("StdItemID", stdItemId))
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("EntityID", entityId))
                                                .AddOrder(NHibernate.Criterion.Order.Asc("ItemID"));
            // Example: stdItemId 5, entityId 2, isStd true gives rows with StdItemID 5, EntityID 2
            // and no ItemID. With isStd false and itemId 9 it gives the row whose ItemID is 9.
            if (isStd)
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.IsNull("ItemID"));
            }
            else
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.Eq("ItemID", itemId));
            }

            ZENSANIAList<ItemFinanceData> itFinData;
            itFinData = search.List();
            // Both a null list and an empty list produce a null result.
            if ((itFinData!=null) && (itFinData.Items.Count > 0))
            {
                return itFinData.Items[0];
            }
            else
            {
                return null;
            }
        }
        public ItemFinanceDataManager() {}
        public ItemFinanceDataManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Item association and returns every finance row whose Item Id equals itemItem,
        /// across all entities.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemFinanceData> GetByItemID(int itemItem)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemFinanceData));
            ICriteria assocCrit = crit.CreateCriteria("Item");
            assocCrit.Add(Restrictions.Eq("Id", itemItem));
            return crit.List<ItemFinanceData>();
        }
        /// <summary>
        /// The association is named "StdItemStdItem", unlike the scalar "StdItemID" used in
        /// GetFinanceDataByEntityId.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemFinanceData> GetByStdItemID(int stdItemStdItem)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemFinanceData));
            ICriteria assocCrit = crit.CreateCriteria("StdItemStdItem");
            assocCrit.Add(Restrictions.Eq("Id", stdItemStdItem));
            return crit.List<ItemFinanceData>();
        }
    }
}
