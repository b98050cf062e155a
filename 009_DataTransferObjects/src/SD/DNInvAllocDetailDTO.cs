/*
 * Holds allocation and pick quantities for one DN line, keyed by DNID, DNDetailID and
 * InvSummaryID, together with the item, location, lot and storage area. QtyAlloc and BaseQtyAlloc
 * are separate decimals with no conversion between them, and this class does not bound QtyPicked
 * by QtyAlloc.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class DNInvAllocDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal BaseQtyAlloc { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DNDetailID { get; set; }

        [DataMember]
        public int DNID { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal QtyAlloc { get; set; }

        [DataMember]
        public decimal QtyPicked { get; set; }

        /// <summary>
        /// StorageAreaID is a plain int here but nullable on DNDetailDTO, so an unset value is sent
        /// as 0 rather than null.
        /// </summary>
        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
