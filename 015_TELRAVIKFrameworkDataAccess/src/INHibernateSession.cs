/*
 * Contract for one thread's NHibernate session and its transaction. NHibernateSession implements
 * it, and NHibernateSessionManager hands one out per thread.
 */
using NHibernate;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 当前线程的 NHibernate 会话及其事务
    /// </summary>
    public interface INHibernateSession
    {
        ISession GetISession();

        void BeginTransaction();

        void CommitTransaction();

        void RollbackTransaction();

        bool HasOpenTransaction { get; }

        /// <summary>
        /// 把会话中的改动写入数据库
        /// </summary>
        void CommitChanges();

        void Close();
    }
}
