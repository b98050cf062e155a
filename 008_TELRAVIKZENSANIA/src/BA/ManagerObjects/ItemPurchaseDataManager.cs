/*
 * Reads ItemPurchaseData records, extending the int-keyed ManagerBase. One lookup returns a single
 * purchase row for a StdItem and entity, either for a specific Item or with no Item. Three list
 * finders join the Entity, Item or StdItem association and match its Id.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemPurchaseDataManager : ManagerBase<ItemPurchaseData, int>
    {
        /// <summary>
        /// Returns the first matching row, or null when nothing matches. With isStd true the itemId
        /// argument is ignored.
        /// </summary>
        public ItemPurchaseData GetPurchaseDataByEntityId(int stdItemId, int itemId,bool isStd,int entityId)
        {
            // Unlike the finance and planning lookups, the conditions use association paths:
            // "StdItem.Id", "Entity.Id" and "Item.Id". Results are sorted by Item.Id ascending, so
            // among several matches the lowest item id is returned.
            Search<ItemPurchaseData> search = new Search<ItemPurchaseData>()
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("StdItem.Id", stdItemId))
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("Entity.Id", entityId))
                                                .AddOrder(NHibernate.Criterion.Order.Asc("Item.Id"));
            // Example: stdItemId 5, entityId 2, isStd true matches rows with no Item. With isStd
            // false and itemId 9 it matches rows whose Item.Id is 9.
            if (isStd)
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.IsNull("Item.Id"));
            }
            else
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.Eq("Item.Id", itemId));
            }
            ZENSANIAList<ItemPurchaseData> itPurData;
            itPurData = search.List();
            // A null list and an empty list are treated alike and give null.
            if ((itPurData != null) && (itPurData.Items.Count > 0))
            {
                return itPurData.Items[0];
            }
            else
            {
                return null;
            }
        }
        public ItemPurchaseDataManager() {}
        public ItemPurchaseDataManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Returns all purchase rows whose Entity Id equals entity, across every item and StdItem.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemPurchaseData> GetByEntityID(int entity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemPurchaseData));
            ICriteria assocCrit = crit.CreateCriteria("Entity");
            assocCrit.Add(Restrictions.Eq("Id", entity));
            return crit.List<ItemPurchaseData>();
        }
        /// <summary>
        /// Returns all purchase rows whose Item Id equals item. Rows with no Item are excluded by
        /// the join.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemPurchaseData> GetByItemID(int item)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemPurchaseData));
            ICriteria assocCrit = crit.CreateCriteria("Item");
            assocCrit.Add(Restrictions.Eq("Id", item));
            return crit.List<ItemPurchaseData>();
        }
        /// <summary>
        /// Returns all purchase rows linked to the StdItem with the Id stdItem, including rows that
        /// have no Item.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemPurchaseData> GetByStdItemID(int stdItem)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemPurchaseData));
            ICriteria assocCrit = crit.CreateCriteria("StdItem");
            assocCrit.Add(Restrictions.Eq("Id", stdItem));
            return crit.List<ItemPurchaseData>();
        }
    }
}
