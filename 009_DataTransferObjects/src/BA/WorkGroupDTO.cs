/*
 * Carries one work group record as plain data contract properties with no methods: its code, name
 * and description text, a department link, and created/updated audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WorkGroupDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public string DeptName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Status and WorkGroupType are plain ints with no enum behind them here, so any integer is
        /// accepted and an unset value serializes as 0.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string WorkGroupCode { get; set; }

        [DataMember]
        public string WorkGroupDesc { get; set; }

        [DataMember]
        public string WorkGroupName { get; set; }

        [DataMember]
        public int WorkGroupType { get; set; }
    }
}
