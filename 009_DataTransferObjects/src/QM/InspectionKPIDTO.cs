/*
 * Measured KPI result for one inspection step: it links InspectionID, InspectionDetailID and
 * StdTaskID to a KPI and holds target and actual values as strings with a value-option code, sort
 * order and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionKPIDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// ActualValue and TargetValue are strings, so numeric comparison needs parsing; as text,
        /// "9.5" sorts after "10".
        /// </summary>
        [DataMember]
        public string ActualValue { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int InspectionDetailID { get; set; }

        [DataMember]
        public int InspectionID { get; set; }

        [DataMember]
        public string KPICode { get; set; }

        [DataMember]
        public int KPIID { get; set; }

        [DataMember]
        public string KPIName { get; set; }

        /// <summary>
        /// An int here but a string in InspectionSolutionKPIDTO, so copying between them needs a
        /// conversion.
        /// </summary>
        [DataMember]
        public int KPIValueOption { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        [DataMember]
        public int StdTaskID { get; set; }

        [DataMember]
        public string TargetValue { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
