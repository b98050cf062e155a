/*
 * Reads ItemPlanningData records, extending the int-keyed ManagerBase with one lookup that returns
 * a single planning row for a StdItem and entity, for either a specific Item or no Item.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemPlanningDataManager : ManagerBase<ItemPlanningData, int>
    {
        /// <summary>
        /// Returns the first row of the result, or null when the list has no items. With isStd true
        /// the itemId argument is ignored.
        /// </summary>
        public ItemPlanningData GetPlanDataByEntityId(int stdItemId, int itemId, bool isStd, int entityId)
        {
            // Conditions use the scalar properties StdItemID and EntityID. No order is added, so
            // when several rows match, the one returned is whichever the query lists first.
            Search<ItemPlanningData> search = new Search<ItemPlanningData>()
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("StdItemID", stdItemId))
                                                .AddCondition(NHibernate.Criterion.Restrictions.Eq("EntityID", entityId));
            // isStd true requires ItemID to be null. Otherwise ItemID must equal itemId, for
            // example 9.
            if (isStd)
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.IsNull("ItemID"));
            }
            else
            {
                search.AddCondition(NHibernate.Criterion.Restrictions.Eq("ItemID", itemId));
            }
            ZENSANIAList<ItemPlanningData> itPlanData;
            itPlanData = search.List();
            // The list is read directly here, with no null check on it.
            if (itPlanData.Items.Count > 0)
            {
                return itPlanData.Items[0];
            }
            else
            {
                return null;
            }

        }
        public ItemPlanningDataManager() {}
        public ItemPlanningDataManager(INHibernateSession session) : base(session) {}

    }
}
