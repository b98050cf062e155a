/*
 * Gives ActivityLog records a manager on ManagerBase, adding two lookups that filter logs through
 * a user association: one by Guid and one by integer id.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// ActivityLog的管理类。
	/// </summary>
	public class ActivityLogManager : ManagerBase<ActivityLog, int>
	{		
    public ActivityLogManager()
    {
    }
    
    /// <summary>
    /// Passes the caller's session to ManagerBase, and the lookups below read it through
    /// this.Session.
    /// </summary>
    public ActivityLogManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Builds a criteria on ActivityLog, joins the UserId association as a sub-criteria, and
        /// keeps logs whose joined Id equals the Guid. Logs with no associated user never match.
        /// Every match is returned, unpaged and unordered; an id that matches nothing gives an
        /// empty list.
        /// </summary>
        public IList<ActivityLog> GetByUserId(System.Guid userId)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ActivityLog));
            ICriteria user = criteria.CreateCriteria("UserId");
            user.Add(Restrictions.Eq("Id", userId));
            return criteria.List<ActivityLog>();
        }
        
        /// <summary>
        /// Works the same way through the UUser association with an integer id.
        /// </summary>
        public IList<ActivityLog> GetByUID(System.Int32 uUser)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ActivityLog));
            ICriteria user = criteria.CreateCriteria("UUser");
            user.Add(Restrictions.Eq("Id", uUser));
            return criteria.List<ActivityLog>();
        }
        
        
	}
}
