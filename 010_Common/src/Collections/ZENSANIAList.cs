/*
 * Holds one page of items together with the total matching count. The total is set separately, so
 * it can exceed Items.Count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.Common.Collections
{
    /// <summary>
    /// 一页查询结果及满足条件的总记录数
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZENSANIAList<T>
    {
        public ZENSANIAList()
        {
            Items = new List<T>();
        }

        /// <summary>
        /// Copies items into a new list and treats them as the whole result; for example, three
        /// items give TotalRecordCount 3. A null items argument throws from the List constructor.
        /// </summary>
        public ZENSANIAList(IEnumerable<T> items)
        {
            Items = new List<T>(items);
            TotalRecordCount = Items.Count;
        }

        [DataMember]
        public List<T> Items { get; set; }

        [DataMember]
        public int TotalRecordCount { get; set; }
    }
}
