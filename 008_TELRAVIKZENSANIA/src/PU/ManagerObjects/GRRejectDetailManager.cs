using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// GRRejectDetailManager
    /// </summary>
    public class GRRejectDetailManager : ManagerBase<GRRejectDetail, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public GRRejectDetailManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public GRRejectDetailManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By GRRejectDetail.GR
        /// </summary>
        /// <param name="gr">
        /// GRRejectDetail.GR ID
        /// </param>
        /// <returns>
        /// IList<GRRejectDetail>
        /// </returns>
        public IList<GRRejectDetail> GetByGRID(int gr)
        {
            // A fresh criteria is built per call with no ordering added, so the list order is
            // whatever the database returns.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GRRejectDetail));
            
            // This is an inner join on GR, so rows whose GR is null never appear. An id with no
            // match returns an empty list.
            ICriteria subCriteria = criteria.CreateCriteria("GR");
            subCriteria.Add(Restrictions.Eq("Id", gr));

            return criteria.List<GRRejectDetail>();
        }

        /// <summary>
        /// Get By GRRejectDetail.GRDetail
        /// </summary>
        /// <param name="gRDetail">
        /// GRRejectDetail.GRDetail ID
        /// </param>
        /// <returns>
        /// IList<GRRejectDetail>
        /// </returns>
        public IList<GRRejectDetail> GetByGRDetailID(int gRDetail)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GRRejectDetail));
            
            // "GRDetail" must match the mapped property name, and a mismatch shows up only when
            // the query runs.
            ICriteria subCriteria = criteria.CreateCriteria("GRDetail");
            subCriteria.Add(Restrictions.Eq("Id", gRDetail));

            return criteria.List<GRRejectDetail>();
        }
        
        #endregion
    }
}
