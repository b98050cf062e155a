/*
 * Records one allocation against an inventory transfer detail line. It names the transfer and
 * detail line, the inventory summary row, lot, location and storage area drawn from, and how much
 * is allocated. Qty and BaseQty are kept as two separate decimals with a UMCode beside them, and
 * this class does no conversion between them.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvTransferOutAllocDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal BaseQty { get; set; }

        /// <summary>
        /// CreatedDate and UpdatedDate are non-nullable, so an unset date serializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public int InvTransferDetailID { get; set; }

        [DataMember]
        public int InvTransferID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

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
