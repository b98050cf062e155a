/*
 * Fetches DNInvAllocDetail records by the Id of one associated entity. Each method starts an
 * NHibernate criteria query on the base Session, joins the named association through a
 * sub-criteria, keeps rows whose associated Id equals the argument, and returns the root entities
 * as a list.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class DNInvAllocDetailManager : ManagerBase<DNInvAllocDetail, int>
    {
        public DNInvAllocDetailManager() { }
        public DNInvAllocDetailManager(INHibernateSession session) : base(session) { }


        public IList<DNInvAllocDetail> GetByItemID(int item)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNInvAllocDetail));

            // Sub-criteria use an inner join, so details without an Item never appear. For
            // example, GetByItemID(5) returns only the details whose Item has Id 5, or an empty
            // list.
            ICriteria subCriteria = criteria.CreateCriteria("Item");
            subCriteria.Add(Restrictions.Eq("Id", item));

            return criteria.List<DNInvAllocDetail>();
        }

        public IList<DNInvAllocDetail> GetByDNID(int dn)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNInvAllocDetail));

            ICriteria subCriteria = criteria.CreateCriteria("DN");
            subCriteria.Add(Restrictions.Eq("Id", dn));

            return criteria.List<DNInvAllocDetail>();
        }

        public IList<DNInvAllocDetail> GetByDNDetailID(int dNDetail)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNInvAllocDetail));

            ICriteria subCriteria = criteria.CreateCriteria("DNDetail");
            subCriteria.Add(Restrictions.Eq("Id", dNDetail));

            return criteria.List<DNInvAllocDetail>();
        }
    }
}
