/*
 * Hooks NHibernate's save and dirty-flush events to stamp audit and version properties. It writes
 * into the state arrays NHibernate hands over, not onto the entity, and returns true whenever it
 * changed something so NHibernate persists the altered state. Both hooks run Stamp for the user
 * and date pair, then NewVersion. SetSession must have run first, because Stamp loads the user
 * through the stored session.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using NHibernate;
using NHibernate.Type;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 写入时记下当前用户(调用上下文的 currentUserId)与时间: 新对象未给的 CreatedUser/CreatedDate、UpdatedUser/UpdatedDate
    /// 补上, 改动的对象更新 UpdatedUser/UpdatedDate; 版本戳 Version 每次写入都换新(如 SQL Server 的 rowversion)
    /// </summary>
    [Serializable]
    public class AuditInterceptor : EmptyInterceptor
    {
        private static long _lastVersion = DateTime.UtcNow.Ticks;
        private ISession _session;

        public override void SetSession(ISession session)
        {
            _session = session;
        }

        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            bool created = Stamp(state, propertyNames, types, "CreatedUser", "CreatedDate", false);
            bool updated = Stamp(state, propertyNames, types, "UpdatedUser", "UpdatedDate", false);
            // Both Stamp calls have already run, so the short-circuiting || cannot skip them.
            return NewVersion(state, propertyNames, types) || created || updated;
        }

        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, IType[] types)
        {
            bool updated = Stamp(currentState, propertyNames, types, "UpdatedUser", "UpdatedDate", true);
            return NewVersion(currentState, propertyNames, types) || updated;
        }

        private bool Stamp(object[] state, string[] propertyNames, IType[] types, string userName, string dateName, bool always)
        {
            bool changed = false;
            // With no currentUserId in the call context the user is left as it is, but the date is
            // still stamped.
            object userId = CallContext.GetData("currentUserId");
            int user = Array.IndexOf(propertyNames, userName);
            if (user >= 0 && userId != null && types[user].IsEntityType && (always || state[user] == null))
            {
                Type userType = types[user].ReturnedClass;
                Type idType = _session.SessionFactory.GetClassMetadata(userType).IdentifierType.ReturnedClass;
                // The user is referenced by id through Load, after converting the context value to
                // the user entity's identifier type, e.g. string "42" to Int32 42.
                state[user] = _session.Load(userType, Convert.ChangeType(userId, idType));
                changed = true;
            }
            int date = Array.IndexOf(propertyNames, dateName);
            // A date counts as unset when null or default(DateTime); with always true, as in
            // OnFlushDirty, it is overwritten regardless.
            if (date >= 0 && types[date].ReturnedClass == typeof(DateTime) && (always || state[date] == null || (DateTime)state[date] == default(DateTime)))
            {
                state[date] = DateTime.Now;
                changed = true;
            }
            return changed;
        }

        private static bool NewVersion(object[] state, string[] propertyNames, IType[] types)
        {
            int version = Array.IndexOf(propertyNames, "Version");
            if (version < 0 || types[version].ReturnedClass != typeof(byte[]))
            {
                return false;
            }
            // Interlocked.Increment on the shared static counter gives every write a distinct
            // 8-byte value, even across concurrent sessions.
            state[version] = BitConverter.GetBytes(Interlocked.Increment(ref _lastVersion));
            return true;
        }
    }
}
