/*
 * Searches StdItem records. GetStdItem and GetStdItemByLogGroup share one flow: read a family code
 * into an ItemFamily condition, add each caller Filter through ConvertFilterToCriterion, then run
 * the inherited search builder with the given PagingOptions. GetStdItemByLogGroup first limits
 * CatalogGroup.Id to a set of Ids. Both return an empty list at once when a family code names no
 * family. The ByRelation methods instead build a fresh NHibernate criteria per call, join one
 * association, match its Id and return every linked StdItem unpaged.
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
    public class StdItemManager : ManagerBase<StdItem, Int32>
    {
        /// <summary>
        /// 取得商品列表
        /// </summary>
        /// <param name="filters">向上Filter條件</param>
        /// <param name="pagingOptions">分頁設定檔</param>
        /// <returns></returns>
        public ZENSANIAList<StdItem> GetStdItem(string familyCode, List<Filter> filters, PagingOptions pagingOptions)
        {
            // The code is trimmed and upper-cased only to pick a keyword, so " all " selects the
            // ALL case. A null familyCode throws NullReferenceException at Trim.
            switch (familyCode.Trim().ToUpper())
            {
                // An empty or whitespace-only code adds no family condition, so items with a
                // family and items without one both qualify.
                case "":
                    break;
                case "ALL":
                    // ALL keeps only items linked to some ItemFamily.
                    search.AddCondition(Expression.IsNotNull("ItemFamily.Id"));
                    break;
                case "NONE":
                    // NONE keeps only items with no ItemFamily.
                    search.AddCondition(Expression.IsNull("ItemFamily.Id"));
                    break;
                default:
                    // Any other value is looked up as a FamilyCode using the original familyCode,
                    // untrimmed and in its given case. So "ab01 " lands here and searches for
                    // FamilyCode "ab01 " with the trailing space.
                    ItemFamily itemFamily = new Search<ItemFamily>()
                        .AddCondition(Expression.Eq("FamilyCode", familyCode))
                        .GetSingleInstance();
                    // When no family has that code, an empty ZENSANIAList returns at once. The
                    // caller's filters and paging are then never applied.
                    if (itemFamily == null)
                    { 
                        return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<StdItem>();
                    }
                    // Items are matched by the found family's Id, not by the code string.
                    search.AddCondition(Expression.Eq("ItemFamily.Id", itemFamily.Id));

                    break;
            }

            #region 取得Filter條件
            // A null filters list is skipped, so only the family condition, if any, applies.
            if (filters != null)
            {
                foreach (Filter filter in filters)
                {
                    // Each Filter is turned into one criterion by the inherited
                    // ConvertFilterToCriterion and added in list order.
                    search.AddCondition(ConvertFilterToCriterion(filter));
                }
            }
            #endregion

            #region 取得商品列表數據
            // pagingOptions goes unchanged to the search's List overload, which does the paging.
            return search.List(pagingOptions);
            #endregion
        }

        /// <summary>
        /// Same flow as GetStdItem, but first keeps only items whose CatalogGroup.Id is in
        /// catalogGroupIDList. The family and filter steps below repeat GetStdItem's.
        /// </summary>
        public ZENSANIAList<StdItem> GetStdItemByLogGroup(string familyCode, int[] catalogGroupIDList, List<Filter> filters, PagingOptions pagingOptions)
        {
            // Works on the inherited search field, the same one GetStdItem uses through the bare
            // name search.
            Search<StdItem> search = this.search;

            // An IN condition: with catalogGroupIDList {3, 8}, only items in catalog group 3 or 8
            // stay. It is added before the family step, but an unknown family code still returns
            // an empty list.
            search.AddCondition(Expression.In("CatalogGroup.Id", catalogGroupIDList));


            // Keywords are handled as in GetStdItem: trimmed, upper-cased, and a null code throws.
            switch (familyCode.Trim().ToUpper())
            {
                case "":
                    break;
                case "ALL":
                    search.AddCondition(Expression.IsNotNull("ItemFamily.Id"));
                    break;
                case "NONE":
                    search.AddCondition(Expression.IsNull("ItemFamily.Id"));
                    break;
                default:
                    // The lookup uses the raw familyCode, as in GetStdItem.
                    ItemFamily itemFamily = new Search<ItemFamily>()
                        .AddCondition(Expression.Eq("FamilyCode", familyCode))
                        .GetSingleInstance();
                    // An unknown family code returns an empty list before filters and paging.
                    if (itemFamily == null)
                    {
                        return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<StdItem>();
                    }
                    search.AddCondition(Expression.Eq("ItemFamily.Id", itemFamily.Id));

                    break;
            }

            #region 取得Filter條件
            // A null filters list adds nothing beyond the catalog-group and family conditions.
            if (filters != null)
            {
                foreach (Filter filter in filters)
                {
                    // Each Filter becomes one criterion through ConvertFilterToCriterion.
                    search.AddCondition(ConvertFilterToCriterion(filter));
                }
            }
            #endregion

            #region 取得商品列表數據
                // The result is paged by the search's List overload using pagingOptions.
                return search.List(pagingOptions);
            #endregion
        }

        #region Constructor

        public StdItemManager() : base() { }

        public StdItemManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="brand">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByBrandID(Int32 brand)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // An inner join on Brand, so items with no Brand never match; passing 11 lists the
            // items of Brand 11.
            ICriteria childCriteria = criteria.CreateCriteria("Brand");
            childCriteria.Add(Expression.Eq("Id", brand));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="catalogGroup">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByCatalogGroupID(Int32 catalogGroup)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Matches on a single CatalogGroup Id, unpaged, unlike the IN list in
            // GetStdItemByLogGroup.
            ICriteria childCriteria = criteria.CreateCriteria("CatalogGroup");
            childCriteria.Add(Expression.Eq("Id", catalogGroup));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="category">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByCategoryID(Int32 category)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Restricts the Category association's Id. The result is an empty list when nothing
            // matches.
            ICriteria childCriteria = criteria.CreateCriteria("Category");
            childCriteria.Add(Expression.Eq("Id", category));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="bGEntity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByBGID(Int32 bGEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Joins BGEntity, a separate link from the Entity association used by GetByEntityID.
            ICriteria childCriteria = criteria.CreateCriteria("BGEntity");
            childCriteria.Add(Expression.Eq("Id", bGEntity));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="entity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByEntityID(Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Restricts the Entity association's Id. Items with no Entity are dropped by the inner
            // join.
            ICriteria childCriteria = criteria.CreateCriteria("Entity");
            childCriteria.Add(Expression.Eq("Id", entity));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="itemFamily">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByItemFamilyID(Int32 itemFamily)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Matches one family by Id, with no code lookup and none of GetStdItem's ALL or NONE
            // keywords.
            ICriteria childCriteria = criteria.CreateCriteria("ItemFamily");
            childCriteria.Add(Expression.Eq("Id", itemFamily));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="priceSegment">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByPriceSegmentID(Int32 priceSegment)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Restricts the PriceSegment association's Id, listing every item in that price
            // segment.
            ICriteria childCriteria = criteria.CreateCriteria("PriceSegment");
            childCriteria.Add(Expression.Eq("Id", priceSegment));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="productLine">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByProdLineID(Int32 productLine)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // The method name says ProdLine, but the association path it joins is ProductLine.
            ICriteria childCriteria = criteria.CreateCriteria("ProductLine");
            childCriteria.Add(Expression.Eq("Id", productLine));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="sizeGroup">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetBySizeGroupID(Int32 sizeGroup)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Restricts the SizeGroup association's Id. Items with no SizeGroup are left out.
            ICriteria childCriteria = criteria.CreateCriteria("SizeGroup");
            childCriteria.Add(Expression.Eq("Id", sizeGroup));
            return criteria.List<StdItem>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="theme">關連物件識別碼</param>
        /// <returns></returns>
        public IList<StdItem> GetByThemeID(Int32 theme)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(StdItem));
            // Restricts the Theme association's Id and returns all matching items, unpaged.
            ICriteria childCriteria = criteria.CreateCriteria("Theme");
            childCriteria.Add(Expression.Eq("Id", theme));
            return criteria.List<StdItem>();
        }
        #endregion
    }
}
