/*
 * Header of a PR document that carries IDs together with display names for entity, department,
 * employee, type and ship-to, plus buyer, purchase entity, purchase method, reason type and
 * status. No DataMember sets a Name, so each member serializes under its property name and
 * renaming a property changes the wire contract.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PRDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nullable, so null means no buyer rather than ID 0; PurchaseEntityID below works the same
        /// way.
        /// </summary>
        [DataMember]
        public int? BuyerID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public DateTime DocumentDate { get; set; }

        /// <summary>
        /// Each ID here has a matching name or code string; the type does not keep the pair in
        /// sync, so set both together.
        /// </summary>
        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string PRCode { get; set; }

        [DataMember]
        public int PRDeptID { get; set; }

        [DataMember]
        public string PRDeptName { get; set; }

        [DataMember]
        public int PREmployeeID { get; set; }

        [DataMember]
        public string PREmployeeName { get; set; }

        [DataMember]
        public int PRReasonType { get; set; }

        [DataMember]
        public int PRTypeID { get; set; }

        [DataMember]
        public string PRTypeName { get; set; }

        [DataMember]
        public string PurchaseEntityCode { get; set; }

        [DataMember]
        public int? PurchaseEntityID { get; set; }

        [DataMember]
        public string PurchaseEntityName { get; set; }

        [DataMember]
        public int PurchaseMethod { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        /// <summary>
        /// RequestDate is nullable while DocumentDate, CreatedDate and UpdatedDate are not and read
        /// DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public string ShipToCode { get; set; }

        [DataMember]
        public int ShipToID { get; set; }

        [DataMember]
        public string ShipToName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// A string flag with a lowercase name; its wire name is exactly isAuto, and no allowed
        /// values are enforced here.
        /// </summary>
        [DataMember]
        public string isAuto { get; set; }
    }
}
