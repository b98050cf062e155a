/*
 * Reads ItemCrossReference records through NHibernate on top of the int-keyed ManagerBase. The two
 * finders select cross references by the Id of either the linked Entity or the linked Item, each
 * through its own subcriteria join.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class ItemCrossReferenceManager : ManagerBase<ItemCrossReference, int>
    {
        public ItemCrossReferenceManager() {}
        public ItemCrossReferenceManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Keeps cross references whose Entity association has the Id entity. Rows with no Entity
        /// are excluded by the join.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemCrossReference> GetByEntityID(int entity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemCrossReference));
            ICriteria assocCrit = crit.CreateCriteria("Entity");
            assocCrit.Add(Restrictions.Eq("Id", entity));
            return crit.List<ItemCrossReference>();
        }
        /// <summary>
        /// Keeps cross references whose Item association has the Id itemItem, independent of which
        /// Entity they belong to.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemCrossReference> GetByItemID(int itemItem)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(ItemCrossReference));
            ICriteria assocCrit = crit.CreateCriteria("Item");
            assocCrit.Add(Restrictions.Eq("Id", itemItem));
            return crit.List<ItemCrossReference>();
        }
    }
}
