/*
 * Wraps one NHibernate session and at most one transaction, opening the session lazily and again
 * after Close. Callers either bracket their work with BeginTransaction and CommitTransaction, in
 * which case CommitChanges only flushes, or call CommitChanges alone so it writes in a short
 * transaction of its own. A failed commit or any rollback closes the session.
 */
using NHibernate;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 一个 NHibernate 会话; 未开启事务时, 每次 CommitChanges 都在自己的事务里写入
    /// </summary>
    public class NHibernateSession : INHibernateSession
    {
        private readonly ISessionFactory _sessionFactory;
        private ISession _session;
        private ITransaction _transaction;

        public NHibernateSession(ISessionFactory sessionFactory)
        {
            _sessionFactory = sessionFactory;
        }

        public ISession GetISession()
        {
            if (_session == null || !_session.IsOpen)
            {
                _session = _sessionFactory.WithOptions().Interceptor(new AuditInterceptor()).OpenSession();
                // Auto flush mode writes pending changes before queries that might read them.
                _session.FlushMode = FlushMode.Auto;
            }
            return _session;
        }

        public bool HasOpenTransaction
        {
            get { return _transaction != null && _transaction.IsActive; }
        }

        public void BeginTransaction()
        {
            // Calling Begin while a transaction is active keeps the existing one, so nested
            // callers share it.
            if (!HasOpenTransaction)
            {
                _transaction = GetISession().BeginTransaction();
            }
        }

        public void CommitTransaction()
        {
            if (HasOpenTransaction)
            {
                try
                {
                    _transaction.Commit();
                }
                catch
                {
                    // A failed commit leaves the session unusable, so it is disposed before the
                    // exception is rethrown.
                    Close();
                    throw;
                }
                _transaction = null;
            }
        }

        public void RollbackTransaction()
        {
            if (HasOpenTransaction)
            {
                _transaction.Rollback();
            }
            // Closes even when no transaction was active.
            Close();
        }

        public void CommitChanges()
        {
            if (HasOpenTransaction)
            {
                GetISession().Flush();
                return;
            }
            // The commit flushes the session's pending changes inside this one-off transaction.
            BeginTransaction();
            CommitTransaction();
        }

        /// <summary>
        /// 关闭会话; 出错后的会话不可再用, 下次 GetISession 会打开新的会话
        /// </summary>
        public void Close()
        {
            if (_transaction != null)
            {
                _transaction.Dispose();
                _transaction = null;
            }
            if (_session != null)
            {
                _session.Dispose();
                _session = null;
            }
        }
    }
}
