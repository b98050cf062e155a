using System;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A Logic call as the service layer makes it: on the thread's session, whose changes are written when the call
    /// ends (many Logic calls change loaded objects and leave the writing to their caller); the next call starts on a
    /// fresh session.
    /// </summary>
    public static class ServiceCall
    {
        public static void Run(Action call)
        {
            Run<object>(() => { call(); return null; });
        }

        public static T Run<T>(Func<T> call)
        {
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            try
            {
                T result = call();
                session.CommitChanges();
                return result;
            }
            finally
            {
                session.Close();
            }
        }
    }
}
