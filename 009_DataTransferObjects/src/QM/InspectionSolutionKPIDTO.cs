/*
 * Template KPI attached to a solution step through InspectionSolutionID and
 * InspectionSolutionDetailID, with KPI code and name, a formula string, target value, value option
 * and sort order.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionSolutionKPIDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Stored as text only; nothing here parses or evaluates it.
        /// </summary>
        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public int InspectionSolutionDetailID { get; set; }

        [DataMember]
        public int InspectionSolutionID { get; set; }

        [DataMember]
        public string KPICode { get; set; }

        [DataMember]
        public int KPIID { get; set; }

        [DataMember]
        public string KPIName { get; set; }

        [DataMember]
        public string KPIValueOption { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        [DataMember]
        public string TargetValue { get; set; }
    }
}
