/*
 * Pairs a key with values keyed by culture name, and resolves Value against the current thread's
 * UI culture on every read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TELRAVIK.Framework.Common
{
    /// <summary>
    /// 键与其各语言的值 (键: 语言代码); Value 取当前界面语言的值, 没有时取任一语言的值
    /// </summary>
    public class CultureKeyValuePair<TKey, TValue>
    {
        private readonly IDictionary<string, TValue> values;

        public CultureKeyValuePair(TKey key, IDictionary<string, TValue> values)
        {
            Key = key;
            // A null dictionary becomes an empty one, so Value then returns default(TValue).
            this.values = values ?? new Dictionary<string, TValue>();
        }

        public TKey Key { get; private set; }

        public TValue Value
        {
            get
            {
                TValue value;
                if (values.TryGetValue(Thread.CurrentThread.CurrentUICulture.Name, out value))
                {
                    return value;
                }
                // Only an exact name matches; for example, zh-CN does not find a zh entry. The
                // fallback is the first value the dictionary enumerates.
                return values.Values.FirstOrDefault();
            }
        }
    }
}
