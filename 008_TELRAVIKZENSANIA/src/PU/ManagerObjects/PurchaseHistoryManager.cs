using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PurchaseHistoryManager
    /// </summary>
    public class PurchaseHistoryManager : ManagerBase<PurchaseHistory, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PurchaseHistoryManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PurchaseHistoryManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PurchaseHistory.Entity
        /// </summary>
        /// <param name="entity">
        /// PurchaseHistory.Entity ID
        /// </param>
        /// <returns>
        /// IList<PurchaseHistory>
        /// </returns>
        public IList<PurchaseHistory> GetByEntityID(int entity)
        {
            // A fresh criteria is built per call with no ordering, so the list order depends on
            // the database.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PurchaseHistory));
            
            // This is an inner join on Entity, so rows without one are excluded and an unmatched
            // id gives an empty list. The string must match the mapping.
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<PurchaseHistory>();
        }
        
        #endregion
    }
}
