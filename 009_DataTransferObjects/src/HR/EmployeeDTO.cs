/*
 * Carries one employee record: identity and name parts, department and entity, job and grade
 * codes, key dates, a parent-employee link, status and audit stamps. It holds data only.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.HR
{
    [DataContract]
    [Serializable]
    public class EmployeeDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Birthday, EntryDate and LeaveDate are nullable, so an employee without a leave date
        /// sends null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? Birthday { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public int EducationLevelCode { get; set; }

        [DataMember]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// EmployeeName is stored beside FirstName and LastName; the class does not build one from
        /// the others.
        /// </summary>
        [DataMember]
        public string EmployeeName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public DateTime? EntryDate { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public int GLAccountID { get; set; }

        [DataMember]
        public int GenderCode { get; set; }

        [DataMember]
        public int Grade { get; set; }

        [DataMember]
        public string IDCard { get; set; }

        [DataMember]
        public string IsBottom { get; set; }

        [DataMember]
        public int JobTitleCode { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public DateTime? LeaveDate { get; set; }

        [DataMember]
        public int MarriageStatus { get; set; }

        [DataMember]
        public int OfficeAddressID { get; set; }

        /// <summary>
        /// ParentEmployeeID is the one nullable ID, so an employee may have no parent employee;
        /// every other ID defaults to 0.
        /// </summary>
        [DataMember]
        public int? ParentEmployeeID { get; set; }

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
