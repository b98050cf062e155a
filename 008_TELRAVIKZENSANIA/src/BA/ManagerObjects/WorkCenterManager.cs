/*
 * Looks up WorkCenter records by the Id of one associated object: Entity, BGEntity or
 * DeptDepartment. Each method builds a root criteria on WorkCenter and joins the named association
 * through a subcriteria. It then restricts that association's Id and lists the root WorkCenter
 * objects. The constructors only pass an optional session to ManagerBase.
 */
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class WorkCenterManager : ManagerBase<WorkCenter, int>
    {
        public WorkCenterManager() { }
        public WorkCenterManager(INHibernateSession session)
            : base(session) { }

        public IList<WorkCenter> GetByEntityID(int entity)
        {
            // The restriction sits on the subcriteria, but List is called on the root, so the
            // result holds WorkCenter objects. For example, GetByEntityID(5) returns those whose
            // Entity.Id is 5, or an empty list if none match. Rows with a null Entity never match,
            // because the subcriteria join is an inner join.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkCenter));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Entity");
            subCateCritera.Add(Restrictions.Eq("Id", entity));
            return CateCritera.List<WorkCenter>();
        }
        public IList<WorkCenter> GetByBGID(int bGEntity)
        {
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkCenter));
            ICriteria subCateCritera = CateCritera.CreateCriteria("BGEntity");
            subCateCritera.Add(Restrictions.Eq("Id", bGEntity));
            return CateCritera.List<WorkCenter>();
        }
        public IList<WorkCenter> GetByDeptID(int deptDepartment)
        {
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkCenter));
            ICriteria subCateCritera = CateCritera.CreateCriteria("DeptDepartment");
            subCateCritera.Add(Restrictions.Eq("Id", deptDepartment));
            return CateCritera.List<WorkCenter>();
        }
    }
}
