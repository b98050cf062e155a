/*
 * Reads Entity records through NHibernate, extending the int-keyed ManagerBase. The three finders
 * follow different associations from Entity, ParentEntity, BGEntity and OwnerEntity. Each joins
 * one association as a subcriteria, matches its Id against the argument and returns every Entity
 * that points at that id.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class EntityManager : ManagerBase<Entity, int>
    {
        public EntityManager() {}
        public EntityManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Returns entities whose ParentEntity Id equals parentEntity. For example, 12 yields the
        /// direct children of entity 12 only, not deeper descendants. Entities without a parent are
        /// excluded.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity> GetByParentEntityID(int parentEntity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Entity));
            ICriteria assocCrit = crit.CreateCriteria("ParentEntity");
            assocCrit.Add(Restrictions.Eq("Id", parentEntity));
            return crit.List<Entity>();
        }
        /// <summary>
        /// Same pattern over the BGEntity association, giving every entity whose BGEntity has the
        /// Id bGEntity.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity> GetByBGID(int bGEntity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Entity));
            ICriteria assocCrit = crit.CreateCriteria("BGEntity");
            assocCrit.Add(Restrictions.Eq("Id", bGEntity));
            return crit.List<Entity>();
        }
        /// <summary>
        /// Same pattern over the OwnerEntity association. Entities with no owner set are never
        /// returned.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity> GetByOwnerEntityID(int ownerEntity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Entity));
            ICriteria assocCrit = crit.CreateCriteria("OwnerEntity");
            assocCrit.Add(Restrictions.Eq("Id", ownerEntity));
            return crit.List<Entity>();
        }
    
    }
}
