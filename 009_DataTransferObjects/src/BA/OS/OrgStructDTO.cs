/*
 * Row-shaped record for the organisation structure. It stands alone rather than deriving from
 * DataTransferObjectBase<int>, so EntityID is the only identifier it carries.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    /// <summary>
    /// 组织结构的一个节点 (GetOrgStructure 的一行)
    /// </summary>
    [DataContract]
    [Serializable]
    public class OrgStructDTO
    {
        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no parent ID; an int here would force 0 instead.
        /// </summary>
        [DataMember]
        public int? ParentEntityID { get; set; }

        [DataMember]
        public string EntityCode { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public int EntityType { get; set; }

        /// <summary>
        /// 层级, 集团为 1
        /// </summary>
        [DataMember]
        public int Level { get; set; }
    }
}
