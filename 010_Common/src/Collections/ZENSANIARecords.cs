/*
 * Groups the records of one save into created, updated and deleted lists, all created empty so
 * callers can add to them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.Common.Collections
{
    /// <summary>
    /// 一次提交中新建、修改和删除的记录
    /// </summary>
    [Serializable]
    [DataContract]
    public class ZENSANIARecords<T>
    {
        /// <summary>
        /// Deserialized copies skip this constructor, so a list member absent from the payload
        /// arrives null.
        /// </summary>
        public ZENSANIARecords()
        {
            Created = new List<T>();
            Updated = new List<T>();
            Deleted = new List<T>();
        }

        [DataMember]
        public List<T> Created { get; set; }

        [DataMember]
        public List<T> Updated { get; set; }

        [DataMember]
        public List<T> Deleted { get; set; }
    }
}
