/*
 * Retrieves PriceList records by the Id of a BPGroup, OwnerEntity, SalesEntity or CalcType
 * association. Each method creates an NHibernate criteria on PriceList, joins the association
 * through a sub-criteria, restricts its Id and lists the matches.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class PriceListManager : ManagerBase<PriceList, int>
    {
        public PriceListManager() { }
        public PriceListManager(INHibernateSession session) : base(session) { }


        public IList<PriceList> GetByBPGroupID(int bPGroup)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceList));

            // Restrictions.Eq on the sub-criteria filters the joined BPGroup, yet criteria.List
            // returns PriceList objects, because the root criteria decides the result type.
            ICriteria subCriteria = criteria.CreateCriteria("BPGroup");
            subCriteria.Add(Restrictions.Eq("Id", bPGroup));

            return criteria.List<PriceList>();
        }

        public IList<PriceList> GetByOwnerEntityID(int ownerEntity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceList));

            ICriteria subCriteria = criteria.CreateCriteria("OwnerEntity");
            subCriteria.Add(Restrictions.Eq("Id", ownerEntity));

            return criteria.List<PriceList>();
        }

        public IList<PriceList> GetBySalesEntityID(int salesEntity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceList));

            ICriteria subCriteria = criteria.CreateCriteria("SalesEntity");
            subCriteria.Add(Restrictions.Eq("Id", salesEntity));

            return criteria.List<PriceList>();
        }

        /// <summary>
        /// Follows the same join-and-filter pattern, matching one id per call; an id that matches
        /// no CalcType yields an empty list.
        /// </summary>
        public IList<PriceList> GetByCalcTypeID(int calcType)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PriceList));

            ICriteria subCriteria = criteria.CreateCriteria("CalcType");
            subCriteria.Add(Restrictions.Eq("Id", calcType));

            return criteria.List<PriceList>();
        }
    }
}
