/*
 * Provides ControlCenter data access on ManagerBase<ControlCenter, int> and adds one lookup
 * returning the control centers whose SOBSetOfBook association has a given Id, via an NHibernate
 * criteria query joined to that association.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using System.Collections;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class ControlCenterManager : ManagerBase<ControlCenter, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public ControlCenterManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public ControlCenterManager(INHibernateSession session)
            : base(session)
        {
        }

		#region GetBySetOfBook

        /// <summary>
        /// Get ControlCenter by SetOfBook
        /// </summary>
        public IList<ControlCenter> GetBySOBID(int sOBSetOfBook)
        {
			// The sub-criteria on "SOBSetOfBook" joins the set of books so the Id test applies to
			// it; the string must match the mapped property name.
			ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ControlCenter));
			ICriteria setOfBookCriteria = criteria.CreateCriteria("SOBSetOfBook");
			setOfBookCriteria.Add(Restrictions.Eq("Id", sOBSetOfBook));
			// Returns every match, or an empty list when none link to that id.
			return criteria.List<ControlCenter>();                    
        }
        #endregion

    }
}
