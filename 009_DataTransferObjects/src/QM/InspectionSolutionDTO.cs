/*
 * Master record of an inspection solution: code, name, description, version, BGID, department,
 * integer status, an isAuto string flag and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionSolutionDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public string InspectionSolutionCode { get; set; }

        [DataMember]
        public string InspectionSolutionDesc { get; set; }

        [DataMember]
        public string InspectionSolutionName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// A string next to the solution code; nothing here makes code plus version unique.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Keeps the lowercase wire name isAuto, as in PRDTO, and accepts any string.
        /// </summary>
        [DataMember]
        public string isAuto { get; set; }
    }
}
