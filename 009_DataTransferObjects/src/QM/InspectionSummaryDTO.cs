/*
 * Reduced inspection record with inspection code, item, solution, department, employee, related
 * document code and status, without dates beyond DocumentDate or audit fields.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    /// <summary>
    /// Declares its own int Id instead of deriving from DataTransferObjectBase&lt;int&gt;, so only
    /// the members listed here are serialized.
    /// </summary>
    [DataContract]
    [Serializable]
    public class InspectionSummaryDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public string DeptName { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// Nullable as in InspectionDTO, so null carries over between the two shapes.
        /// </summary>
        [DataMember]
        public int? EmpID { get; set; }

        [DataMember]
        public string EmpName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string InspectionCode { get; set; }

        [DataMember]
        public int InspectionSolutionID { get; set; }

        [DataMember]
        public string InspectionSolutionName { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string RelatedDocCode { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
