/*
 * Carries one department: its code, name and description, entity and GL group links, status and
 * audit stamps, with display names beside two of the codes.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.HR
{
    [DataContract]
    [Serializable]
    public class DepartmentDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// CCID is the only nullable link, so a department can be sent without it.
        /// </summary>
        [DataMember]
        public int? CCID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string DeptCode { get; set; }

        [DataMember]
        public string DeptDesc { get; set; }

        [DataMember]
        public string DeptName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// GLGroupCodeName and StatusName sit beside their int codes, and nothing here keeps a name
        /// in step with its code.
        /// </summary>
        [DataMember]
        public int GLGroupCode { get; set; }

        [DataMember]
        public string GLGroupCodeName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StatusName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
