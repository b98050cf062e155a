/*
 * Looks up WorkGroup records by the Id of their Entity or Department association. Each method
 * joins the association through a subcriteria, restricts its Id, and lists the root WorkGroup
 * objects.
 */
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class WorkGroupManager : ManagerBase<WorkGroup, int>
    {
        public WorkGroupManager() { }
        public WorkGroupManager(INHibernateSession session)         : base(session) { }

        public IList<WorkGroup> GetByEntityID(int entity)
        {
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkGroup));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Entity");
            subCateCritera.Add(Restrictions.Eq("Id", entity));
            return CateCritera.List<WorkGroup>();
        }
        public IList<WorkGroup> GetByDeptID(int department)
        {
            // Department is the association path on WorkGroup, so GetByDeptID(3) returns groups
            // whose Department.Id is 3. Groups with no Department are left out by the inner join.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkGroup));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Department");
            subCateCritera.Add(Restrictions.Eq("Id", department));
            return CateCritera.List<WorkGroup>();
        }
    }
}
