/*
 * Gives Contact records a manager on ManagerBase, adding lookups by the Entity and WorkGroup
 * associations. Each joins one association and matches its Id.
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
	/// Contact的管理类。
	/// </summary>
	public class ContactManager : ManagerBase<Contact, int>
	{		
    public ContactManager()
    {
    }
    
    public ContactManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Lists the contacts whose Entity Id equals the argument, unpaged and unordered.
        /// </summary>
        public IList<Contact> GetByEntityID(System.Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Contact));
            ICriteria entityCriteria = criteria.CreateCriteria("Entity");
            entityCriteria.Add(Restrictions.Eq("Id", entity));
            return criteria.List<Contact>();
        }
        
        /// <summary>
        /// Lists the contacts whose WorkGroup association has the given Id. Contacts with no work
        /// group are never returned.
        /// </summary>
        public IList<Contact> GetByWorkGroupID(System.Int32 workGroup)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Contact));
            ICriteria workGroupCriteria = criteria.CreateCriteria("WorkGroup");
            workGroupCriteria.Add(Restrictions.Eq("Id", workGroup));
            return criteria.List<Contact>();
        }
        
        
	}
}
