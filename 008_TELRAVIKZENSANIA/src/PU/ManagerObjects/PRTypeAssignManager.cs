using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PRTypeAssignManager
    /// </summary>
    public class PRTypeAssignManager : ManagerBase<PRTypeAssign, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PRTypeAssignManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PRTypeAssignManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PRTypeAssign.PRType
        /// </summary>
        /// <param name="pRType">
        /// PRTypeAssign.PRType ID
        /// </param>
        /// <returns>
        /// IList<PRTypeAssign>
        /// </returns>
        public IList<PRTypeAssign> GetByPRTypeID(int pRType)
        {
            // A new criteria is built per call and no ordering is added.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRTypeAssign));
            
            // This is an inner join on PRType, so rows with no PRType are never returned, and an
            // unknown id yields an empty list. The string must match the mapped property name.
            ICriteria subCriteria = criteria.CreateCriteria("PRType");
            subCriteria.Add(Restrictions.Eq("Id", pRType));

            return criteria.List<PRTypeAssign>();
        }
        
        #endregion
    }
}
