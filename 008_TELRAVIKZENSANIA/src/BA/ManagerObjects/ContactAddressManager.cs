/*
 * Gives ContactAddress records a manager on ManagerBase, adding two lookups: one through the
 * Contact association and one through the Entity association. Each joins the named association,
 * compares its Id and returns all matches unpaged.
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
	/// ContactAddress的管理类。
	/// </summary>
	public class ContactAddressManager : ManagerBase<ContactAddress, int>
	{		
    public ContactAddressManager()
    {
    }
    
    public ContactAddressManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Lists the addresses whose joined Contact has the given Id. An Id that matches nothing
        /// gives an empty list.
        /// </summary>
        public IList<ContactAddress> GetByContactID(System.Int32 contactContact)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ContactAddress));
            ICriteria contactCriteria = criteria.CreateCriteria("Contact");
            contactCriteria.Add(Restrictions.Eq("Id", contactContact));
            return criteria.List<ContactAddress>();
        }
        
        /// <summary>
        /// Lists the addresses whose joined Entity has the given Id. Addresses with no Entity never
        /// match.
        /// </summary>
        public IList<ContactAddress> GetByEntityID(System.Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ContactAddress));
            ICriteria entityCriteria = criteria.CreateCriteria("Entity");
            entityCriteria.Add(Restrictions.Eq("Id", entity));
            return criteria.List<ContactAddress>();
        }
        
        
	}
}
