/*
 * Gives InstanceState a ManagerBase keyed by Guid and adds no queries. The constructors either use
 * ManagerBase's default or pass a given session through.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.Common.ManagerObjects
{
    public class InstanceStateManager : TELRAVIK.Framework.DataAccess.ManagerBase<TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects.InstanceState, System.Guid>
    {
        public InstanceStateManager() { }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="session"></param>
        public InstanceStateManager(TELRAVIK.Framework.DataAccess.INHibernateSession session)
            : base(session) { }
    }
}
