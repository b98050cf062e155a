/*
 * Reads EntityAddress records through NHibernate, extending the int-keyed ManagerBase with one
 * finder that selects addresses by the Id of their owning Entity.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class EntityAddressManager : ManagerBase<EntityAddress, int>
    {
        public EntityAddressManager() {}
        public EntityAddressManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Entity association as a subcriteria and keeps addresses whose Entity Id equals
        /// entity. Addresses with no Entity never match, and an unknown id returns an empty list.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.EntityAddress> GetByEntityID(int entity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(EntityAddress));
            ICriteria assocCrit = crit.CreateCriteria("Entity");
            assocCrit.Add(Restrictions.Eq("Id", entity));
            return crit.List<EntityAddress>();
        }
    
    }
}
