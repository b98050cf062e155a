/*
 * Holds one GR detail line: its GRID and line number, the item and storage area, and links to an
 * order, order line and delivery line. It also carries lot data, status flags, six quantities,
 * prices and amounts with tax rate and factor, and audit fields. Every value is stored as given,
 * and no amount, tax or quantity is derived here, so whoever fills the object must keep them
 * consistent.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public decimal BaseAcceptedQty { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int ComplaintReasonCode { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// DeliveryDetailID, OrderDetailID and OrderID are nullable, so a line can exist with no
        /// order or delivery reference.
        /// </summary>
        [DataMember]
        public int? DeliveryDetailID { get; set; }

        [DataMember]
        public decimal Factor { get; set; }

        [DataMember]
        public int GRID { get; set; }

        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public int LineNum { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public decimal LocalAmount { get; set; }

        [DataMember]
        public decimal LocalPrice { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public string NeedInspection { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public int? OrderDetailID { get; set; }

        [DataMember]
        public int? OrderID { get; set; }

        /// <summary>
        /// OrderPrice and PretaxPrice are nullable, while Price, LocalPrice and every amount are
        /// not. Only these two prices can be absent rather than 0.
        /// </summary>
        [DataMember]
        public decimal? OrderPrice { get; set; }

        [DataMember]
        public int? PUOrderTypeID { get; set; }

        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public decimal? PretaxPrice { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        /// <summary>
        /// The six Qty properties default to 0 and are independent. For example, setting
        /// QtyReceived to 10 and QtyRejected to 2 leaves QtyAccepted at whatever was assigned to
        /// it.
        /// </summary>
        [DataMember]
        public decimal QtyAccepted { get; set; }

        [DataMember]
        public decimal QtyBilled { get; set; }

        [DataMember]
        public decimal QtyOrdered { get; set; }

        [DataMember]
        public decimal QtyReceived { get; set; }

        [DataMember]
        public decimal QtyRejected { get; set; }

        [DataMember]
        public decimal QtyShipped { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
