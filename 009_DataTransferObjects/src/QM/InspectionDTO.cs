/*
 * Inspection header tying an inspection solution, item and lot to a related document (type, ID,
 * code, optional detail line), with inspection method, type, quantity and unit, department and
 * employee, start and end dates, status, and audit fields that hold both user IDs and user names.
 * Each member serializes under its property name, so names must match on both ends.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public string DeptName { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// EmpID is nullable while DeptID is not, so an inspection may have no employee but reads
        /// department 0 when unset.
        /// </summary>
        [DataMember]
        public int? EmpID { get; set; }

        [DataMember]
        public string EmpName { get; set; }

        /// <summary>
        /// StartDate, EndDate and DocumentDate are nullable; nothing here checks that EndDate comes
        /// after StartDate.
        /// </summary>
        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string InspectionCode { get; set; }

        [DataMember]
        public int InspectionMethod { get; set; }

        [DataMember]
        public decimal InspectionQty { get; set; }

        [DataMember]
        public string InspectionSolutionCode { get; set; }

        [DataMember]
        public int InspectionSolutionID { get; set; }

        [DataMember]
        public string InspectionSolutionName { get; set; }

        [DataMember]
        public int InspectionType { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public string RelatedDocCode { get; set; }

        /// <summary>
        /// Nullable, so a link can name a document without a detail line; RelatedDocID and
        /// RelatedDocType are required ints.
        /// </summary>
        [DataMember]
        public int? RelatedDocDetailID { get; set; }

        [DataMember]
        public int RelatedDocID { get; set; }

        [DataMember]
        public int RelatedDocType { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Spelled StdItemId, not StdItemID as in the PU types, and serialized under that exact
        /// name, so name-based copying from those types does not match it.
        /// </summary>
        [DataMember]
        public int StdItemId { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UpdatedUserName { get; set; }
    }
}
