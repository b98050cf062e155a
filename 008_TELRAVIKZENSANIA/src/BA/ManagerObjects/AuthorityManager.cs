/*
 * Gives Authority records a manager on ManagerBase, adding one lookup that finds authorities
 * through their SourceAuthority association.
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
	/// Authority的管理类。
	/// </summary>
	public class AuthorityManager : ManagerBase<Authority, int>
	{		
    public AuthorityManager()
    {
    }
    
    public AuthorityManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins the SourceAuthority association and keeps rows whose joined Id equals the
        /// argument. Authorities with no source never match. All matches are returned unpaged; no
        /// match gives an empty list.
        /// </summary>
        public IList<Authority> GetBySourceAuthorityID(System.Int32 sourceAuthority)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Authority));
            ICriteria sourceAuthorityCriteria = criteria.CreateCriteria("SourceAuthority");
            sourceAuthorityCriteria.Add(Restrictions.Eq("Id", sourceAuthority));
            return criteria.List<Authority>();
        }
        
        
	}
}
