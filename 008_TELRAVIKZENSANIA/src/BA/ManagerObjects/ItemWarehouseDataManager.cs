/*
 * Returns at most one ItemWarehouseData row for a standard item and entity, optionally narrowed to
 * one item. The lookup mirrors the sales-data lookup but sorts the candidates before taking the
 * first.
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
    public class ItemWarehouseDataManager : ManagerBase<ItemWarehouseData, Int32>
    {
        /// <summary>
        /// 依據實體編號取得對應料號倉儲資料
        /// </summary>
        /// <param name="stdItemId"></param>
        /// <param name="itemId"></param>
        /// <param name="isStd"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public ItemWarehouseData GetWarehouseDataByEntityId(int stdItemId, int itemId, bool isStd, int entityId)
        {
            // The ascending ItemID order fixes which row comes first when several match.
            Search<ItemWarehouseData> search = new Search<ItemWarehouseData>()
                .AddCondition(Expression.Eq("StdItemID", stdItemId))
                .AddCondition(Expression.Eq("EntityID", entityId))
                .AddOrder(Order.Asc("ItemID"));
            // When isStd is true, itemId is ignored and ItemID must be null; otherwise ItemID must
            // equal itemId.
            if (isStd)
                search.AddCondition(Expression.IsNull("ItemID"));
            else
                search.AddCondition(Expression.Eq("ItemID", itemId));

            ZENSANIAList<ItemWarehouseData> items = search.List();
            // With isStd true, every match has a null ItemID, so the sort cannot tell them apart.
            // Null means nothing matched.
            if (items.Items.Count > 0)
                return items.Items[0];
            return null;
        }

        #region Constructor

        public ItemWarehouseDataManager() : base() { }

        public ItemWarehouseDataManager(INHibernateSession session) : base(session) { }
        #endregion
	}
}
