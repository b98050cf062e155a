/*
 * Builds an object from one result row. Each column name finds a writable public property ignoring
 * case, and ChangeType converts the value to that property's type; the dictionary overload feeds
 * the list overload.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 把查询结果的一行按列名(不分大小写)填入结果对象的同名属性
    /// </summary>
    internal static class BeanMapper
    {
        public static TResult Map<TResult>(IList<string> names, object[] values)
        {
            // TResult needs a public parameterless constructor.
            TResult result = Activator.CreateInstance<TResult>();
            // Stops at the shorter of names and values. Unmatched or read-only names are skipped,
            // so those properties keep their defaults.
            for (int i = 0; i < names.Count && i < values.Length; i++)
            {
                PropertyInfo property = typeof(TResult).GetProperty(names[i],
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(result, ChangeType(values[i], property.PropertyType), null);
                }
            }
            return result;
        }

        public static TResult Map<TResult>(IDictionary<string, object> row)
        {
            List<string> names = new List<string>(row.Keys);
            return Map<TResult>(names, new List<object>(row.Values).ToArray());
        }

        public static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                // Null or DBNull gives the default of a non-nullable value type, for example 0 for
                // int, and null for nullable or reference types.
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                // Enums convert through their underlying type; for example, decimal 51 into the
                // int-based LineStatus gives Allocated.
                return Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target)));
            }
            // For example, long 10 into int? converts to int 10. An impossible conversion throws.
            return Convert.ChangeType(value, target);
        }
    }
}
