/*
 * NUnit base class that starts a transaction on the shared session before each test and rolls it
 * back afterwards, so test writes are never committed.
 */
using NUnit.Framework;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 数据访问单元测试基类: 每个测试在自己的事务里运行, 结束时回滚
    /// </summary>
    public abstract class UNuitTestBase
    {
        [SetUp]
        public virtual void BeginTransaction()
        {
            NHibernateSessionManager.Instance.Session.BeginTransaction();
        }

        [TearDown]
        public virtual void RollbackTransaction()
        {
            NHibernateSessionManager.Instance.Session.RollbackTransaction();
        }
    }
}
