/*
 * Adds one lookup to ManagerBase for PricingProc: GetByEntityID joins the Entity association with
 * an NHibernate sub-criteria, keeps the procedures whose Entity Id equals the argument, and
 * returns them as a list, which is empty when none match.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class PricingProcManager : ManagerBase<PricingProc, int>
    {
        public PricingProcManager() { }
        public PricingProcManager(INHibernateSession session) : base(session) { }


        public IList<PricingProc> GetByEntityID(int entity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProc));

            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<PricingProc>();
        }
    }
}
