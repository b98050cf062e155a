/*
 * Holds one line of a PHC slip, tied to its slip by PHCSlipID and numbered by LineNumber. It
 * carries the item, lot, location and storage area, string flags, a remark and three quantities.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class PHCSlipDetailDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// ActualQty, LedgerQty and DiffQty are stored independently. DiffQty is not computed from
        /// the other two, so whoever fills the object must set it; changing ActualQty alone leaves
        /// DiffQty as it was.
        /// </summary>
        [DataMember]
        public decimal ActualQty { get; set; }

        [DataMember]
        public string DataFlag { get; set; }

        [DataMember]
        public decimal DiffQty { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public decimal LedgerQty { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public string LocationNo { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public string NeedAdjusted { get; set; }

        [DataMember]
        public int PHCSlipID { get; set; }

        [DataMember]
        public string Remark { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public string StorageAreaName { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
