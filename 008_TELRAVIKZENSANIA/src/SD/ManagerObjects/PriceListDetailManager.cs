/*
 * Finds PriceListDetail records by the Id of one related Brand, Category, Item, StdItem or
 * PriceList. Every method follows one pattern: a new NHibernate criteria on the root type, a
 * sub-criteria that joins the named association, an Id equality restriction on that join, and a
 * list of the root rows.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class PriceListDetailManager : ManagerBase<PriceListDetail, int>
    {
        public PriceListDetailManager() { }
        public PriceListDetailManager(INHibernateSession session) : base(session) { }


        public IList<PriceListDetail> GetByBrandID(int brand)
        {
            // Each call builds its own criteria from Session.GetISession(). Queries share the
            // session held by ManagerBase, but no criteria state carries over between calls.
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceListDetail));

            // The inner join drops details whose Brand is null; for example, GetByBrandID(3)
            // returns just the details linked to Brand 3.
            ICriteria subCriteria = criteria.CreateCriteria("Brand");
            subCriteria.Add(Restrictions.Eq("Id", brand));

            return criteria.List<PriceListDetail>();
        }

        public IList<PriceListDetail> GetByCategoryID(int category)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceListDetail));

            ICriteria subCriteria = criteria.CreateCriteria("Category");
            subCriteria.Add(Restrictions.Eq("Id", category));

            return criteria.List<PriceListDetail>();
        }

        public IList<PriceListDetail> GetByItemID(int item)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceListDetail));

            ICriteria subCriteria = criteria.CreateCriteria("Item");
            subCriteria.Add(Restrictions.Eq("Id", item));

            return criteria.List<PriceListDetail>();
        }

        public IList<PriceListDetail> GetByStdItemID(int stdItem)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceListDetail));

            ICriteria subCriteria = criteria.CreateCriteria("StdItem");
            subCriteria.Add(Restrictions.Eq("Id", stdItem));

            return criteria.List<PriceListDetail>();
        }

        /// <summary>
        /// Lists every detail of one price list; no Order clause is added, so the order of the
        /// result is not fixed.
        /// </summary>
        public IList<PriceListDetail> GetByPriceListID(int priceList)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceListDetail));

            ICriteria subCriteria = criteria.CreateCriteria("PriceList");
            subCriteria.Add(Restrictions.Eq("Id", priceList));

            return criteria.List<PriceListDetail>();
        }
    }
}
