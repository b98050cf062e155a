/*
 * Carries one work center record as plain auto-properties with no logic, marked for both data
 * contract and [Serializable] serialization.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WorkCenterDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int CapacityType { get; set; }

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
        /// HeadCounts and Machines are nullable, so an absent value stays null rather than becoming
        /// 0; every other int here defaults to 0 when unset.
        /// </summary>
        [DataMember]
        public int? HeadCounts { get; set; }

        [DataMember]
        public int? Machines { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public decimal UtilizationRate { get; set; }

        [DataMember]
        public string WorkCenterCode { get; set; }

        [DataMember]
        public string WorkCenterDesc { get; set; }

        [DataMember]
        public string WorkCenterName { get; set; }
    }
}
