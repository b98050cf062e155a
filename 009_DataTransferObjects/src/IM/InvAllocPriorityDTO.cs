/*
 * Holds one sort rule for an entity: a column name, a sort position, a descending switch and audit
 * stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvAllocPriorityDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// IsDescend is a real bool, unlike the string flags in sibling DTOs, so it defaults to
        /// false when not sent.
        /// </summary>
        [DataMember]
        public bool IsDescend { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
