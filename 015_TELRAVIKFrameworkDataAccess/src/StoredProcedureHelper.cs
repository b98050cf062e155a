/*
 * Calls database functions through the current NHibernate session with named parameters and turns
 * what they return into typed results. Each public method builds the call text with Call, which
 * names every key of the dictionary in the function call, then CreateQuery flushes the session and
 * binds the same dictionary to the placeholders. Execute maps each returned row by column name;
 * the other two reduce the result to one row or one scalar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 调用数据库存储过程(PostgreSQL 函数), 参数按名传入, 结果各列按名填入结果对象
    /// </summary>
    public static class StoredProcedureHelper
    {
        /// <summary>
        /// 过程返回的全部行
        /// </summary>
        public static ZENSANIAList<T> Execute<T>(string procedureName, Dictionary<string, object> parameters)
        {
            // Selecting from the call treats the function's result as a table, so each returned
            // row becomes one item.
            IQuery query = CreateQuery("select * from " + Call(procedureName, parameters), parameters);
            // Each row becomes a dictionary of column name to value, which BeanMapper then fills
            // into T.
            query.SetResultTransformer(Transformers.AliasToEntityMap);
            List<T> items = query.List<IDictionary>()
                .Select(row => BeanMapper.Map<T>(row.Keys.Cast<string>().ToList(), row.Values.Cast<object>().ToArray()))
                .ToList();
            return new ZENSANIAList<T>(items);
        }

        /// <summary>
        /// 过程返回的唯一一行, 没有时为 default(T)
        /// </summary>
        public static T ExecuteUniqueResult<T>(string procedureName, Dictionary<string, object> parameters)
        {
            // The whole query still runs; any rows after the first are read and dropped.
            return Execute<T>(procedureName, parameters).Items.FirstOrDefault();
        }

        /// <summary>
        /// 过程的返回值
        /// </summary>
        public static int ExecuteReturnValue(string procedureName, Dictionary<string, object> parameters)
        {
            // Without a from clause the function's single value is the one result; a null result
            // converts to 0.
            IQuery query = CreateQuery("select " + Call(procedureName, parameters), parameters);
            return Convert.ToInt32(query.UniqueResult());
        }

        private static string Call(string procedureName, Dictionary<string, object> parameters)
        {
            // For keys a and b this gives name(a => :a, b => :b); an empty dictionary gives
            // name().
            return procedureName + "(" + string.Join(", ", parameters.Keys.Select(p => p + " => :" + p).ToArray()) + ")";
        }

        private static IQuery CreateQuery(string sql, Dictionary<string, object> parameters)
        {
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            // Flushing first writes pending changes of the session, so the function sees them.
            session.GetISession().Flush();
            IQuery query = session.GetISession().CreateSQLQuery(sql);
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    // A null value carries no type to infer, so it is bound as a null string.
                    query.SetParameter(parameter.Key, null, NHibernateUtil.String);
                }
                else
                {
                    query.SetParameter(parameter.Key, parameter.Value);
                }
            }
            return query;
        }
    }
}
