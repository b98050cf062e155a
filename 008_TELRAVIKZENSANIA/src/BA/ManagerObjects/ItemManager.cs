/*
 * Queries Item records through NHibernate on top of the int-keyed ManagerBase. GetItem and
 * GetItemByLogGroup share one scheme: join the StdItem association under the alias "StdItem", add
 * a scope condition, add an item-family condition chosen from familyCode, add one condition per
 * caller filter, then run a paged list. GetItem scopes by entity, and GetItemByLogGroup scopes by
 * a set of catalog group ids. GetByBGID and GetByStdItemID are plain subcriteria finders returning
 * unpaged lists.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemManager : ManagerBase<Item, int>
    {
        /// <summary>
        /// familyCode must not be null, because Trim is called on it. An unknown family code
        /// returns an empty list without running the item query.
        /// </summary>
        public TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item> GetItem(string familyCode, int entityId, int bgId, List<Filter> filters, PagingOptions pagingOptions)
        {
            // The alias "StdItem" lets every later condition use paths such as "StdItem.Entity.Id"
            // and "StdItem.ItemFamily.Id".
            Search<Item> Search = this.search.JoinAssociation("StdItem","StdItem");
            // When entityId equals bgId, items are matched on their own BGEntity. Example:
            // entityId 7, bgId 7 filters BGEntity.Id = 7.
            if (entityId == bgId)
            {
                Search.AddCondition(NHibernate.Criterion.Restrictions.Eq("BGEntity.Id", entityId));
            }
            else
            {
                // Otherwise the entity comes from the joined StdItem. Example: entityId 7, bgId 3
                // filters StdItem.Entity.Id = 7, and bgId plays no further part.
                Search.AddCondition(
                NHibernate.Criterion.Restrictions.Eq("StdItem.Entity.Id", entityId));
            }

            // The switch compares the trimmed, upper-cased code, so " all " and "All" both reach
            // the ALL branch.
            switch (familyCode.Trim().ToUpper())
            {
                // An empty or all-blank code adds no family condition, so items with and without a
                // family are both returned.
                case "":
                    {
                        break;
                    }
                // ALL keeps only items whose StdItem has some ItemFamily.
                case "ALL":
                    {
                        Search.AddCondition(NHibernate.Criterion.Restrictions.IsNotNull("StdItem.ItemFamily.Id"));
                        break;
                    }
                // NONE keeps only items whose StdItem has no ItemFamily.
                case "NONE":
                    {
                        Search.AddCondition(NHibernate.Criterion.Restrictions.IsNull("StdItem.ItemFamily.Id"));
                        break;
                    }
                default:
                    {
                        // Any other value is looked up as an ItemFamily FamilyCode using the
                        // argument as passed, not the trimmed, upper-cased form used by the
                        // switch.
                        ItemFamily itemFamily = new Search<ItemFamily>().AddCondition(NHibernate.Criterion.Restrictions.Eq("FamilyCode", familyCode)).GetSingleInstance();
                        if (itemFamily == null)
                        {
                            return new ZENSANIAList<Item>();
                        }
                        Search.AddCondition(NHibernate.Criterion.Restrictions.Eq("StdItem.ItemFamily.Id", itemFamily.Id));
                        break;
                    }
            }
            // A null filter list is allowed and adds nothing. Each Filter is turned into a
            // criterion by ConvertFilterToCriterion and added as one more condition.
            if (filters != null)
            {
                foreach (Filter f in filters)
                {
                    Search.AddCondition(this.ConvertFilterToCriterion(f));
                }
            }

            // pagingOptions is passed through to Search.List, which runs the assembled query.
            ZENSANIAList<Item> results = Search.List(pagingOptions);
            return results;

        }



        /// <summary>
        /// Like GetItem, but scopes items to those whose StdItem CatalogGroup Id is in
        /// catalogGroupIDList, with no entity condition. familyCode must not be null.
        /// </summary>
        public TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item> GetItemByLogGroup(string familyCode, int[] catalogGroupIDList, List<Filter> filters, PagingOptions pagingOptions)
        {
            // The In restriction takes the whole array, so an item matches if its StdItem belongs
            // to any listed catalog group.
            Search<Item> Search = this.search.JoinAssociation("StdItem", "StdItem").AddCondition(
                NHibernate.Criterion.Restrictions.In("StdItem.CatalogGroup.Id", catalogGroupIDList));

            // Same family handling as GetItem: blank adds nothing, ALL requires a family, NONE
            // requires none, and any other value is looked up by FamilyCode.
            switch (familyCode.Trim().ToUpper())
            {
                case "":
                    {
                        break;
                    }
                case "ALL":
                    {
                        Search.AddCondition(NHibernate.Criterion.Restrictions.IsNotNull("StdItem.ItemFamily.Id"));
                        break;
                    }
                case "NONE":
                    {
                        Search.AddCondition(NHibernate.Criterion.Restrictions.IsNull("StdItem.ItemFamily.Id"));
                        break;
                    }
                default:
                    {
                        ItemFamily itemFamily = new Search<ItemFamily>().AddCondition(NHibernate.Criterion.Restrictions.Eq("FamilyCode", familyCode)).GetSingleInstance();
                        if (itemFamily == null)
                        {
                            return new ZENSANIAList<Item>();
                        }
                        Search.AddCondition(NHibernate.Criterion.Restrictions.Eq("StdItem.ItemFamily.Id", itemFamily.Id));
                        break;
                    }
            }
            // Optional caller filters, each added as one more condition after the family
            // condition.
            if (filters != null)
            {
                foreach (Filter f in filters)
                {
                    Search.AddCondition(this.ConvertFilterToCriterion(f));
                }
            }

            ZENSANIAList<Item> results = Search.List(pagingOptions);
            return results;
        }
        public ItemManager() {}
        public ItemManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the BGEntity association and returns all items whose BGEntity Id equals bGEntity,
        /// without paging.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item> GetByBGID(int bGEntity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Item));
            ICriteria assocCrit = crit.CreateCriteria("BGEntity");
            assocCrit.Add(Restrictions.Eq("Id", bGEntity));
            return crit.List<Item>();
        }
        /// <summary>
        /// Returns all items that point at the StdItem with the Id stdItem.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item> GetByStdItemID(int stdItem)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Item));
            ICriteria assocCrit = crit.CreateCriteria("StdItem");
            assocCrit.Add(Restrictions.Eq("Id", stdItem));
            return crit.List<Item>();
        }
    }
}
