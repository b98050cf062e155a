/*
 * Queries DN records through NHibernate by the Id of their Entity or Order association. Each
 * method joins the association with a sub-criteria, filters on its Id and lists the matching DNs.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class DNManager : ManagerBase<DN, int>
    {
        public DNManager() { }
        public DNManager(INHibernateSession session) : base(session) { }


        public IList<DN> GetByEntityID(int entity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DN));

            // The string must match the mapped property name; a mismatch fails only when the query
            // runs, not at compile time.
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<DN>();
        }

        public IList<DN> GetByOrderID(int order)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DN));

            ICriteria subCriteria = criteria.CreateCriteria("Order");
            subCriteria.Add(Restrictions.Eq("Id", order));

            return criteria.List<DN>();
        }
    }
}
