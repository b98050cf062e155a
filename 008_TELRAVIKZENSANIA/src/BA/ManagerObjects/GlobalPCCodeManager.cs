/*
 * Gives GlobalPCCode records the generic ManagerBase data-access operations, keyed by int, with no
 * extra queries.
 */
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class GlobalPCCodeManager : ManagerBase<GlobalPCCode, int>
    {
        public GlobalPCCodeManager() {}
        public GlobalPCCodeManager(INHibernateSession session) : base(session) {}
    
    }
}
