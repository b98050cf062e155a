/*
 * Holds per-entity purchase settings for an item: a purchase UM code, purchasing and inspection
 * group codes and an urgency flag, with nullable item links and audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemPurchaseDataDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// A nullable int code, as is PUGroupCode, so an unassigned group travels as null.
        /// </summary>
        [DataMember]
        public int? InspectionGroupCode { get; set; }

        /// <summary>
        /// A string flag, whereas ItemDTO.IsUrgent is a bool, so mapping between the two needs a
        /// conversion.
        /// </summary>
        [DataMember]
        public string IsUrgent { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public int? PUGroupCode { get; set; }

        [DataMember]
        public string PurchaseUMCode { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
