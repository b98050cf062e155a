/*
 * Looks up WorkGroupDetail records by the Id of their Contact or WorkGroup association. Both
 * methods follow one shape: a root criteria on WorkGroupDetail, an inner-joined subcriteria on the
 * association, an Id equality restriction on that subcriteria, and a list of the root objects.
 */
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using NHibernate.Criterion;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class WorkGroupDetailManager : ManagerBase<WorkGroupDetail, int>
    {
        public WorkGroupDetailManager() { }
        public WorkGroupDetailManager(INHibernateSession session)
            : base(session) { }

        public IList<WorkGroupDetail> GetByContactID(int contact)
        {
            // A record whose Contact is null never matches. An id with no match yields an empty
            // list rather than null.
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkGroupDetail));
            ICriteria subCateCritera = CateCritera.CreateCriteria("Contact");
            subCateCritera.Add(Restrictions.Eq("Id", contact));
            return CateCritera.List<WorkGroupDetail>();
        }
        public IList<WorkGroupDetail> GetByWorkGroupID(int workGroup)
        {
            ICriteria CateCritera = Session.GetISession().CreateCriteria(typeof(WorkGroupDetail));
            ICriteria subCateCritera = CateCritera.CreateCriteria("WorkGroup");
            subCateCritera.Add(Restrictions.Eq("Id", workGroup));
            return CateCritera.List<WorkGroupDetail>();
        }
    }
}
