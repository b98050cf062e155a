/*
 * Gives BPGroup records a manager on ManagerBase, adding one lookup that filters groups by the Id
 * of their BGEntity association.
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
	/// BPGroup的管理类。
	/// </summary>
	public class BPGroupManager : ManagerBase<BPGroup, int>
	{		
    public BPGroupManager()
    {
    }
    
    public BPGroupManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins BGEntity as a sub-criteria and restricts its Id to bGEntity. Groups whose BGEntity
        /// is null never match. All matches are returned unpaged, with no ordering.
        /// </summary>
        public IList<BPGroup> GetByBGID(System.Int32 bGEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BPGroup));
            ICriteria bGEntityCriteria = criteria.CreateCriteria("BGEntity");
            bGEntityCriteria.Add(Restrictions.Eq("Id", bGEntity));
            return criteria.List<BPGroup>();
        }
        
        
	}
}
