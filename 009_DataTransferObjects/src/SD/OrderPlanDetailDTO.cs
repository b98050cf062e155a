/*
 * Holds one planned portion of an order line, keyed by OrderID and OrderDetailID, with planned and
 * allocated quantities, a status and optional dates. PlannedQty, AllocatedQty and BaseAllocQty are
 * independent decimals. PlannedDate and InvAllocDate are nullable and stay null until set.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderPlanDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal AllocatedQty { get; set; }

        [DataMember]
        public decimal BaseAllocQty { get; set; }

        [DataMember]
        public DateTime? InvAllocDate { get; set; }

        [DataMember]
        public int OrderDetailID { get; set; }

        [DataMember]
        public int OrderID { get; set; }

        [DataMember]
        public DateTime? PlannedDate { get; set; }

        [DataMember]
        public decimal PlannedQty { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }
    }
}
