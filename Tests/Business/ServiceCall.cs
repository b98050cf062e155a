using System;
using System.Runtime.Remoting.Messaging;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Runs Logic calls as the service layer does: a signed-in user in the call context (currentUserId),
    /// GlobalSettings over the server's service, and each call one unit of work that is committed and closed.
    /// </summary>
    public static class ServiceCall
    {
        /// <summary>
        /// One user for the whole run, created by the first SignIn.
        /// </summary>
        private static User user;

        public static User SignIn()
        {
            if (user == null)
            {
                // The first 8 of the Guid's 32 hex digits make the user name differ from run to
                // run.
                user = new User { UserName = "svc-" + Guid.NewGuid().ToString("N").Substring(0, 8) };
                new UserManager().Save(user);
                GlobalSettings.Initialize(new GlobalSettingsService());
            }
            // This is set on every call, not only the first, so each call carries the user id.
            CallContext.SetData("currentUserId", user.Id.ToString());
            return user;
        }

        /// <summary>
        /// The commit happens only if the call returns, and the session is closed either way. An
        /// exception is passed on uncommitted, and the next call gets a new session.
        /// </summary>
        public static T Run<T>(Func<T> call)
        {
            SignIn();
            try
            {
                T result = call();
                NHibernateSessionManager.Instance.Session.CommitChanges();
                return result;
            }
            finally
            {
                NHibernateSessionManager.Instance.Session.Close();
            }
        }

        public static void Run(Action call)
        {
            // The void call is wrapped so that it shares the same commit and close.
            Run(() => { call(); return 0; });
        }

        /// <summary>
        /// A business group: an entity that is its own group.
        /// </summary>
        public static Entity MakeGroup(string code)
        {
            Entity group = Make(new Entity { EntityCode = code, EntityName = code, ShortName = code });
            // BGEntity points at the entity itself, so it is set after the first save and
            // committed again.
            group.BGEntity = group;
            NHibernateSessionManager.Instance.Session.CommitChanges();
            return group;
        }

        /// <summary>
        /// Saves objects that other jobs' calls make (entities, brands, catalogs) straight through their managers.
        /// </summary>
        public static T Make<T>(T domain) where T : class
        {
            SignIn();
            // This saves through the session directly, without any Logic call.
            NHibernateSessionManager.Instance.Session.GetISession().Save(domain);
            NHibernateSessionManager.Instance.Session.CommitChanges();
            return domain;
        }
    }
}
