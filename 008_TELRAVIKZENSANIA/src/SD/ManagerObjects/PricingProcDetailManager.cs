/*
 * Queries PricingProcDetail records by the Id of their CalcType or PricingProc. Both methods
 * create an NHibernate criteria on the root type, add a sub-criteria for the association, filter
 * its Id with Restrictions.Eq and return the root rows as a list.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class PricingProcDetailManager : ManagerBase<PricingProcDetail, int>
    {
        public PricingProcDetailManager() { }
        public PricingProcDetailManager(INHibernateSession session) : base(session) { }


        public IList<PricingProcDetail> GetByCalcTypeID(int calcType)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcDetail));

            ICriteria subCriteria = criteria.CreateCriteria("CalcType");
            subCriteria.Add(Restrictions.Eq("Id", calcType));

            return criteria.List<PricingProcDetail>();
        }

        public IList<PricingProcDetail> GetByPricingProcID(int pricingProc)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcDetail));

            // For example, GetByPricingProcID(7) lists every detail joined to PricingProc 7, and a
            // procedure with no details returns an empty list.
            ICriteria subCriteria = criteria.CreateCriteria("PricingProc");
            subCriteria.Add(Restrictions.Eq("Id", pricingProc));

            return criteria.List<PricingProcDetail>();
        }
    }
}
