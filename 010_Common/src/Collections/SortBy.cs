/*
 * Names one property to sort on and a direction. The constructors chain so that omitted arguments
 * mean a null property and ascending order.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.Common.Collections
{
    /// <summary>
    /// 排序: 属性及升降序
    /// </summary>
    [Serializable]
    [DataContract]
    public class SortBy
    {
        public SortBy() : this(null) { }

        public SortBy(string property) : this(property, true) { }

        public SortBy(string property, bool ascending)
        {
            Property = property;
            Ascending = ascending;
        }

        [DataMember]
        public string Property { get; set; }

        [DataMember]
        public bool Ascending { get; set; }
    }
}
