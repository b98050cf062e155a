using System;
using System.Runtime.Remoting.Messaging;
using NHibernate;
using NHibernate.Type;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 写入时填写业务对象的创建人、修改人(当前用户: 服务层放在调用上下文的 currentUserId)与创建、修改时间
    /// </summary>
    public class AuditInterceptor : EmptyInterceptor
    {
        private ISession _session;

        public override void SetSession(ISession session)
        {
            _session = session;
        }

        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            bool created = Fill(state, propertyNames, types, "CreatedUser", "CreatedDate", false);
            return Fill(state, propertyNames, types, "UpdatedUser", "UpdatedDate", false) || created;
        }

        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, IType[] types)
        {
            return Fill(currentState, propertyNames, types, "UpdatedUser", "UpdatedDate", true);
        }

        private bool Fill(object[] state, string[] propertyNames, IType[] types, string user, string date, bool always)
        {
            bool changed = false;
            int userIndex = Array.IndexOf(propertyNames, user);
            object userId = CallContext.GetData("currentUserId");
            if (userIndex >= 0 && userId != null && (always || state[userIndex] == null) && types[userIndex] is ManyToOneType)
            {
                state[userIndex] = _session.Load(((ManyToOneType)types[userIndex]).GetAssociatedEntityName(), Convert.ToInt32(userId.ToString()));
                changed = true;
            }
            int dateIndex = Array.IndexOf(propertyNames, date);
            if (dateIndex >= 0 && (types[dateIndex].ReturnedClass == typeof(DateTime) || types[dateIndex].ReturnedClass == typeof(DateTime?))
                && (always || state[dateIndex] == null || DateTime.MinValue.Equals(state[dateIndex])))
            {
                state[dateIndex] = DateTime.Now;
                changed = true;
            }
            return changed;
        }
    }
}
