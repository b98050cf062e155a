/*
 * Queries GRDetail entities with NHibernate criteria on top of ManagerBase: each method opens a
 * root criteria on GRDetail from the session's ISession, adds a sub-criteria on one association,
 * restricts that association's Id to the argument, and lists the root entities.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// Provide methods to manage PU.GR_Detail
    /// </summary>
    public class GRDetailManager : ManagerBase<BusinessObjects.GRDetail, Int32>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GRDetailManager()
            : base()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session">The NHibernate session.</param>
        public GRDetailManager(INHibernateSession session)
            : base(session)
        {
        }

        public IList<BusinessObjects.GRDetail> GetByItemID(int item)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BusinessObjects.GRDetail));

            // A sub-criteria on an association joins it with an inner join, so details with no
            // Item never come back; the Id restriction applies to the joined Item, not to the
            // detail.
            ICriteria item1 = criteria.CreateCriteria("Item");
            item1.Add(Restrictions.Eq("Id", item));

            // List runs on the root criteria, so the result holds GRDetail objects; an empty list
            // comes back when none match.
            return criteria.List<BusinessObjects.GRDetail>();
        }

        public IList<BusinessObjects.GRDetail> GetByGRID(int gr)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BusinessObjects.GRDetail));

            // Same pattern against the GR association: returns every detail whose GR has this Id.
            ICriteria gr1 = criteria.CreateCriteria("GR");
            gr1.Add(Restrictions.Eq("Id", gr));

            return criteria.List<BusinessObjects.GRDetail>();
        }
    }
}
