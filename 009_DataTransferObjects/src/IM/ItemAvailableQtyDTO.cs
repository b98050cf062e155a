/*
 * Reports quantities for one item at one inventory summary row, lot, location and storage area.
 * AllocatedQty, AvailableQty and BaseQty are each settable on their own, and none is computed from
 * the others here. Any relation between them depends entirely on the code that fills the object.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class ItemAvailableQtyDTO
    {
        [DataMember]
        public decimal AllocatedQty { get; set; }

        [DataMember]
        public decimal AvailableQty { get; set; }

        [DataMember]
        public decimal BaseQty { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
