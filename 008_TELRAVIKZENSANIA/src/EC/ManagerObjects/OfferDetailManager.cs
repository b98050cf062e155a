/*
 * Looks up OfferDetail lines by the Id of their Item or their parent Offer. Each method joins that
 * association through a subcriteria, restricts its Id, and lists the OfferDetail objects
 * themselves.
 */
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects
{
    public class OfferDetailManager : ManagerBase<OfferDetail, int>
    {
        public OfferDetailManager() { }
        public OfferDetailManager(INHibernateSession session)
            : base(session) { }

        /// <summary>
        /// Query the OfferDetail list by the ItemID
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public IList<OfferDetail> GetByItemID(int item)
        {
            // GetByItemID(4) returns the lines whose Item.Id is 4. Lines with a null Item never
            // match, because of the inner join.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(OfferDetail));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Item");
            subCateCritera.Add(Restrictions.Eq("Id", item));
            return CateCritera.List<OfferDetail>();
        }
        /// <summary>
        /// Query the OfferDetail list by the OfferID
        /// </summary>
        /// <param name="offer"></param>
        /// <returns></returns>
        public IList<OfferDetail> GetByOfferID(int offer)
        {
            // GetByOfferID(7) returns every detail whose Offer.Id is 7, in no order set here. An
            // offer with no lines yields an empty list, and lines with a null Offer never match.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(OfferDetail));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Offer");
            subCateCritera.Add(Restrictions.Eq("Id", offer));       
            return CateCritera.List<OfferDetail>();
        }
    }
}
