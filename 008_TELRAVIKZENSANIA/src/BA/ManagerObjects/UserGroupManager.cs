/*
 * Queries UserGroup records through ManagerBase, with a paged criteria search that also brings in
 * each group's creating user, and a lookup by BGEntity Id.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using NHibernate;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for UserGroupManager.
	/// </summary>
	public class UserGroupManager : ManagerBase<UserGroup, int>
	{
		/// <summary>
		/// 根据查询条件查询用户组
		/// </summary>
		public override ZENSANIAList<UserGroup> GetByCriteria(PagingOptions pagingOptions, IEnumerable<Filter> filters)
		{
			// The CreatedUser fetch mode is set before the base call so that it is in place when
			// the base builds the paged, filtered query.
			SetFetchMode("CreatedUser", FetchMode.Join);
			return base.GetByCriteria(pagingOptions, filters);
		}
		public UserGroupManager()
		{
		}
		
		public UserGroupManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<UserGroup> GetByBGID(int bGEntity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(UserGroup)).CreateCriteria("BGEntity").Add(Restrictions.Eq("Id", bGEntity)).
					List<UserGroup>();
             
            
        }
                
      }

}
