using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PRTDetailManager
    /// </summary>
    public class PRTDetailManager : ManagerBase<PRTDetail, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PRTDetailManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PRTDetailManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PRTDetail.PRT
        /// </summary>
        /// <param name="pRT">
        /// PRTDetail.PRT ID
        /// </param>
        /// <returns>
        /// IList<PRTDetail>
        /// </returns>
        public IList<PRTDetail> GetByPRTID(int pRT)
        {
            // No ordering is added, so details are not guaranteed to come back by LineNum. Sort in
            // the caller if that matters.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRTDetail));
            
            // This is an inner join on PRT, so details without a PRT are excluded. An unknown id
            // gives an empty list rather than null.
            ICriteria subCriteria = criteria.CreateCriteria("PRT");
            subCriteria.Add(Restrictions.Eq("Id", pRT));

            return criteria.List<PRTDetail>();
        }

        /// <summary>
        /// Get By PRTDetail.Item
        /// </summary>
        /// <param name="item">
        /// PRTDetail.Item ID
        /// </param>
        /// <returns>
        /// IList<PRTDetail>
        /// </returns>
        public IList<PRTDetail> GetByItemID(int item)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRTDetail));
            
            // "Item" is checked against the mapping only at run time.
            ICriteria subCriteria = criteria.CreateCriteria("Item");
            subCriteria.Add(Restrictions.Eq("Id", item));

            return criteria.List<PRTDetail>();
        }
        
        #endregion
    }
}
