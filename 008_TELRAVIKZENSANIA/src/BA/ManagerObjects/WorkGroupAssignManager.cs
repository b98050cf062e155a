/*
 * Returns the WorkGroupAssign records whose WorkGroup association has the given Id. It does this
 * by joining WorkGroup through a subcriteria, restricting its Id and listing the root objects. An
 * id with no match gives an empty list.
 */
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class WorkGroupAssignManager : ManagerBase<WorkGroupAssign, int>
    {
        public WorkGroupAssignManager() { }
        public WorkGroupAssignManager(INHibernateSession session)
            : base(session) { }

        public IList<WorkGroupAssign> GetByWorkGroupID(int workGroup)
        {
            // Records with a null WorkGroup are excluded by the inner join.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkGroupAssign));
            ICriteria subCateCritera = CateCritera.CreateCriteria("WorkGroup");
            subCateCritera.Add(Restrictions.Eq("Id", workGroup));
            return CateCritera.List<WorkGroupAssign>();
        }
    }
}
