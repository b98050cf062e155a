using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PRTInvAllocDetailManager
    /// </summary>
    public class PRTInvAllocDetailManager : ManagerBase<PRTInvAllocDetail, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PRTInvAllocDetailManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PRTInvAllocDetailManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PRTInvAllocDetail.PRT
        /// </summary>
        /// <param name="pRT">
        /// PRTInvAllocDetail.PRT ID
        /// </param>
        /// <returns>
        /// IList<PRTInvAllocDetail>
        /// </returns>
        public IList<PRTInvAllocDetail> GetByPRTID(int pRT)
        {
            // A fresh criteria is built on each call with no ordering, so the list order is
            // whatever the database returns.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRTInvAllocDetail));
            
            // This is an inner join on PRT, so allocation rows without a PRT never appear. An id
            // with no match returns an empty list.
            ICriteria subCriteria = criteria.CreateCriteria("PRT");
            subCriteria.Add(Restrictions.Eq("Id", pRT));

            return criteria.List<PRTInvAllocDetail>();
        }

        /// <summary>
        /// Get By PRTInvAllocDetail.PRTDetail
        /// </summary>
        /// <param name="pRTDetail">
        /// PRTInvAllocDetail.PRTDetail ID
        /// </param>
        /// <returns>
        /// IList<PRTInvAllocDetail>
        /// </returns>
        public IList<PRTInvAllocDetail> GetByPRTDetailID(int pRTDetail)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRTInvAllocDetail));
            
            // "PRTDetail" must equal the mapped property name, and a wrong string fails only when
            // the query executes.
            ICriteria subCriteria = criteria.CreateCriteria("PRTDetail");
            subCriteria.Add(Restrictions.Eq("Id", pRTDetail));

            return criteria.List<PRTInvAllocDetail>();
        }
        
        #endregion
    }
}
