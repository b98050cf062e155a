/*
 * Gives CompletedScope a ManagerBase keyed by Guid and adds no queries. The constructors either
 * use ManagerBase's default or pass a given session through.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.Common.ManagerObjects
{
    public class CompletedScopeManager : TELRAVIK.Framework.DataAccess.ManagerBase<TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects.CompletedScope, System.Guid>
    {
        public CompletedScopeManager() { }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="session"></param>
        public CompletedScopeManager(TELRAVIK.Framework.DataAccess.INHibernateSession session)
            : base(session) { }
    }
}
