/*
 * Reads the ItemAttr records of one StdItem using the framework's Filter and GetByCriteria instead
 * of raw NHibernate criteria. The class also has the usual two constructors.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemAttrManager: ManagerBase<ItemAttr, Int32>
    {
        /// <summary>
        /// 依據商品識別碼取得所有的資料列表
        /// </summary>
        /// <param name="stdItemID">商品識別碼</param>
        /// <returns></returns>
        public ZENSANIAList<ItemAttr> GetByStdItemID(int stdItemID)
        {
            // The filter targets the nested path StdItem.Id, so it matches the related item's key.
            Filter filter = Filter.Equal("StdItem.Id", stdItemID);

            // The query runs on a new manager built with the parameterless constructor, so a
            // session given to this instance's constructor is not passed to it.
            ItemAttrManager manager = new ItemAttrManager();
            return manager.GetByCriteria(filter);
        }

        #region Constructor

        public ItemAttrManager() : base() { }

        public ItemAttrManager(INHibernateSession session) : base(session) { }
        #endregion
    }
}
