/*
 * Loads PricingProcAssign records by the Id of their OwnerEntity, SalesEntity, OrderType or
 * PricingProc. Every method runs an NHibernate criteria on the session supplied through
 * ManagerBase, joins one association and keeps the rows whose associated Id matches the argument.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class PricingProcAssignManager : ManagerBase<PricingProcAssign, int>
    {
        /// <summary>
        /// The parameterless constructor leaves session setup to ManagerBase; the second
        /// constructor passes a given session, so queries run inside it.
        /// </summary>
        public PricingProcAssignManager() { }
        public PricingProcAssignManager(INHibernateSession session) : base(session) { }


        public IList<PricingProcAssign> GetByOwnerEntityID(int ownerEntity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcAssign));

            // The association path is case-sensitive text and must match the mapping, or the query
            // fails at run time.
            ICriteria subCriteria = criteria.CreateCriteria("OwnerEntity");
            subCriteria.Add(Restrictions.Eq("Id", ownerEntity));

            return criteria.List<PricingProcAssign>();
        }

        public IList<PricingProcAssign> GetBySalesEntityID(int salesEntity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcAssign));

            ICriteria subCriteria = criteria.CreateCriteria("SalesEntity");
            subCriteria.Add(Restrictions.Eq("Id", salesEntity));

            return criteria.List<PricingProcAssign>();
        }

        public IList<PricingProcAssign> GetByOrderTypeID(int orderType)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcAssign));

            ICriteria subCriteria = criteria.CreateCriteria("OrderType");
            subCriteria.Add(Restrictions.Eq("Id", orderType));

            return criteria.List<PricingProcAssign>();
        }

        /// <summary>
        /// Only assignments with a non-null PricingProc can match, because the sub-criteria joins
        /// as an inner join.
        /// </summary>
        public IList<PricingProcAssign> GetByPricingProcID(int pricingProc)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PricingProcAssign));

            ICriteria subCriteria = criteria.CreateCriteria("PricingProc");
            subCriteria.Add(Restrictions.Eq("Id", pricingProc));

            return criteria.List<PricingProcAssign>();
        }
    }
}
