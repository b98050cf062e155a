/*
 * Holds the statuses allowed for one document type, copied into a list when built, and finds one
 * by value.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.Framework.Configuration.Status
{
    /// <summary>
    /// 一个单据类型的各状态
    /// </summary>
    public class StatusCollection
    {
        private readonly List<CultureKeyValuePair<int, string>> statuses;

        internal StatusCollection(IEnumerable<CultureKeyValuePair<int, string>> statuses)
        {
            this.statuses = statuses.ToList();
        }

        /// <summary>
        /// 状态及其名称; 该单据类型没有此状态时为一个没有名称的项
        /// </summary>
        public CultureKeyValuePair<int, string> this[int status]
        {
            // A status that is not listed gives a new pair with that value and no names, never
            // null.
            get { return statuses.FirstOrDefault(p => p.Key == status) ?? new CultureKeyValuePair<int, string>(status, null); }
        }
    }
}
