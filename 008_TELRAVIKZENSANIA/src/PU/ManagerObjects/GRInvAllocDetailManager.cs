using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// GRInvAllocDetailManager
    /// </summary>
    public class GRInvAllocDetailManager : ManagerBase<GRInvAllocDetail, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public GRInvAllocDetailManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public GRInvAllocDetailManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By GRInvAllocDetail.GR
        /// </summary>
        /// <param name="gr">
        /// GRInvAllocDetail.GR ID
        /// </param>
        /// <returns>
        /// IList<GRInvAllocDetail>
        /// </returns>
        public IList<GRInvAllocDetail> GetByGRID(int gr)
        {
            // A new criteria is built on every call and no ordering is added, so the list comes
            // back in whatever order the database returns.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GRInvAllocDetail));
            
            // CreateCriteria on the association makes an inner join, so details with no GR are
            // never returned. An id with no match gives an empty list, not null.
            ICriteria subCriteria = criteria.CreateCriteria("GR");
            subCriteria.Add(Restrictions.Eq("Id", gr));

            return criteria.List<GRInvAllocDetail>();
        }

        /// <summary>
        /// Get By GRInvAllocDetail.GRDetail
        /// </summary>
        /// <param name="gRDetail">
        /// GRInvAllocDetail.GRDetail ID
        /// </param>
        /// <returns>
        /// IList<GRInvAllocDetail>
        /// </returns>
        public IList<GRInvAllocDetail> GetByGRDetailID(int gRDetail)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GRInvAllocDetail));
            
            // The string must match the mapped property name exactly. A rename still compiles and
            // fails only when this query runs.
            ICriteria subCriteria = criteria.CreateCriteria("GRDetail");
            subCriteria.Add(Restrictions.Eq("Id", gRDetail));

            return criteria.List<GRInvAllocDetail>();
        }
        
        #endregion
    }
}
