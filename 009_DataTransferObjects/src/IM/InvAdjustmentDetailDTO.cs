/*
 * Carries one adjustment line, tied to its header by InvAdjustmentID: item and standard item, Qty
 * and BaseQty, cost price and amount, unit of measure, location, lot, two free attributes, remark,
 * status and audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvAdjustmentDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        /// <summary>
        /// BaseQty and Qty are separate decimals, and no conversion between them happens here.
        /// </summary>
        [DataMember]
        public decimal BaseQty { get; set; }

        [DataMember]
        public decimal CostAmount { get; set; }

        /// <summary>
        /// CostPrice is nullable while CostAmount is not, so a line can carry an amount of 0 with
        /// no price set.
        /// </summary>
        [DataMember]
        public decimal? CostPrice { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int InvAdjustmentID { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        /// <summary>
        /// IsLotControl is a string flag, and LotNo is a plain string that may be null.
        /// </summary>
        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public string Remark { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        /// <summary>
        /// StorageAreaID is nullable here, so a line can omit it.
        /// </summary>
        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
