/*
 * Sequence extension helpers: two per-item loops, a string joiner, a null-guarded selector, and a
 * paged-list converter that keeps the total count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.Framework.Common.Utility
{
    /// <summary>
    /// LINQ 辅助扩展
    /// </summary>
    public static class LINQUtil
    {
        /// <summary>
        /// 对每个元素执行操作
        /// </summary>
        public static void Each<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Iterates the live source, so an action that changes a List<T> source makes the loop
            // throw InvalidOperationException.
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// 对每个元素执行操作; 先取出全部元素, 操作可以改动原集合
        /// </summary>
        public static void LINQEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // ToList takes a snapshot first, so the action may change the source. Items the action
            // adds are not visited.
            foreach (T item in source.ToList())
            {
                action(item);
            }
        }

        /// <summary>
        /// 各元素经 selector 转成的字符串, 以 separator 连接
        /// </summary>
        public static string ToString<T>(this IEnumerable<T> source, Func<T, string> selector, string separator)
        {
            // For example, 1, 2, 3 with x => x.ToString() and separator "," give 1,2,3.
            return string.Join(separator, source.Select(selector).ToArray());
        }

        /// <summary>
        /// 对象为 null 时取默认值, 否则取 selector 的值
        /// </summary>
        public static TResult DefaultValue<T, TResult>(this T obj, Func<T, TResult> selector, TResult defaultValue) where T : class
        {
            // The selector runs only when obj is not null.
            return obj == null ? defaultValue : selector(obj);
        }

        /// <summary>
        /// 转换每个元素, 保留总记录数
        /// </summary>
        public static ZENSANIAList<TResult> ToZENSANIAList<T, TResult>(this ZENSANIAList<T> source, Func<T, TResult> selector)
        {
            // The constructor sets the total to the item count, and the initializer then restores
            // the source total; for example, a 20-item page out of 135 keeps 135.
            return new ZENSANIAList<TResult>(source.Items.Select(selector)) { TotalRecordCount = source.TotalRecordCount };
        }
    }
}
