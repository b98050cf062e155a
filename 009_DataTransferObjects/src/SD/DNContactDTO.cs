/*
 * Carries one DN contact as a flat set of settable properties with no logic of its own. Only
 * members marked [DataMember] are sent under the data contract. DataContractSerializer writes
 * members that have no explicit Order in ordinal name order, so DNID comes before DeptID because
 * 'N' sorts before 'e'.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class DNContactDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public int ContactRoleType { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DNID { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public string EMail { get; set; }

        [DataMember]
        public int EmployeeID { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public int Gender { get; set; }

        [DataMember]
        public string Mobile { get; set; }

        [DataMember]
        public string OfficePhone { get; set; }

        /// <summary>
        /// OriginalContactID is nullable, so a contact with no original is sent as null; the plain
        /// int IDs in this class read 0 when never set.
        /// </summary>
        [DataMember]
        public int? OriginalContactID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
