/*
 * One task step within an inspection, keyed by InspectionID and placed by SortNo, with task code,
 * name and description carried alongside StdTaskID, optional start and end times and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int InspectionID { get; set; }

        /// <summary>
        /// A plain int; nothing here enforces unique or gap-free values across the steps of one
        /// inspection.
        /// </summary>
        [DataMember]
        public int SortNo { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int StdTaskID { get; set; }

        [DataMember]
        public string TaskCode { get; set; }

        [DataMember]
        public string TaskDesc { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
