using System;
using System.Runtime.Remoting.Messaging;
using NHibernate;
using NHibernate.Type;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 业务对象的创建人、创建时间、修改人、修改时间: 新建时填入未给的各项, 修改时填入调用方未改的修改人、修改时间。
    /// 人为调用上下文的当前用户 (currentUserId, 服务端由请求带来), 时间为当前时间。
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
            return Stamp(state, null, propertyNames, types);
        }

        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, IType[] types)
        {
            return Stamp(currentState, previousState, propertyNames, types);
        }

        private bool Stamp(object[] state, object[] previousState, string[] propertyNames, IType[] types)
        {
            object userId = CallContext.GetData("currentUserId");
            bool changed = false;
            for (int i = 0; i < propertyNames.Length; i++)
            {
                string name = propertyNames[i];
                bool date = (name == "CreatedDate" || name == "UpdatedDate") && types[i].ReturnedClass == typeof(DateTime);
                bool user = (name == "CreatedUser" || name == "UpdatedUser") && types[i].IsEntityType && userId != null;
                if (!date && !user || (previousState == null ? !Empty(state[i]) : name.StartsWith("Created") || !Equals(state[i], previousState[i])))
                {
                    continue;
                }
                state[i] = date ? DateTime.Now : _session.Load(((EntityType)types[i]).GetAssociatedEntityName(), Convert.ToInt32(userId));
                changed = true;
            }
            return changed;
        }

        private static bool Empty(object value)
        {
            return value == null || value is DateTime && (DateTime)value == DateTime.MinValue;
        }
    }
}
