/*
 * Allocation record linking a GRID and GRDetailID to an item, storage area, location code and lot,
 * with allocated and checked-in quantities and created and updated audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRInvAllocDetailDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// BaseQtyAlloc and QtyAlloc are separate values; nothing here converts one into the other
        /// through UMCode, so callers keep them consistent.
        /// </summary>
        [DataMember]
        public decimal BaseQtyAlloc { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// GRDetailID and GRID are plain ints with no object links, so an unset reference reads 0.
        /// </summary>
        [DataMember]
        public int GRDetailID { get; set; }

        [DataMember]
        public int GRID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal QtyAlloc { get; set; }

        [DataMember]
        public decimal QtyCheckIned { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
