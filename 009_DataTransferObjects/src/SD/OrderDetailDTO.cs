/*
 * Holds one order line: the item and its attributes, prices in both order and local forms, tax,
 * and progress quantities such as ReleasedQty, PickedQty, ShippedQty, DeliveredQty, InvoicedQty
 * and ReceivedQty. Every quantity is an independent decimal, so no rule such as PickedQty ≤
 * OrderQty is enforced here, and code that updates one quantity must keep the others consistent.
 * Amount and NetAmount are likewise stored values, not computed from OrderQty and NetPrice.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal Amount { get; set; }

        /// <summary>
        /// AttrColor and AttrSize are free strings carried with the line, and they are not checked
        /// against ItemID here.
        /// </summary>
        [DataMember]
        public string AttrColor { get; set; }

        [DataMember]
        public string AttrSize { get; set; }

        [DataMember]
        public decimal BaseOrderQty { get; set; }

        [DataMember]
        public decimal CheckedInQty { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public decimal ComplainedQty { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreditCheckResult { get; set; }

        [DataMember]
        public decimal DeliveredAmount { get; set; }

        [DataMember]
        public decimal DeliveredQty { get; set; }

        [DataMember]
        public decimal Discount { get; set; }

        [DataMember]
        public decimal DiscountAmt { get; set; }

        [DataMember]
        public decimal Factor { get; set; }

        [DataMember]
        public decimal InvoicedQty { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public decimal LineNetPrice { get; set; }

        /// <summary>
        /// LineNum is nullable on this type but a plain int on DNDetailDTO. Copying a line number
        /// into a DN line requires handling null, for instance with GetValueOrDefault().
        /// </summary>
        [DataMember]
        public int? LineNum { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public int LineType { get; set; }

        /// <summary>
        /// ListPrice and UnitPrice are nullable, while NetPrice and PretaxPrice are not. Only for
        /// these two can a missing price be told apart from a price of 0.
        /// </summary>
        [DataMember]
        public decimal? ListPrice { get; set; }

        [DataMember]
        public decimal LocalAmount { get; set; }

        [DataMember]
        public decimal LocalLineNetPrice { get; set; }

        [DataMember]
        public decimal LocalNetAmount { get; set; }

        [DataMember]
        public decimal LocalNetPrice { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal NetAmount { get; set; }

        [DataMember]
        public decimal NetPrice { get; set; }

        [DataMember]
        public int OrderID { get; set; }

        [DataMember]
        public decimal OrderQty { get; set; }

        /// <summary>
        /// OriginalPOQty is nullable, so null marks a line with no recorded original quantity,
        /// which is different from an OrderQty of 0.
        /// </summary>
        [DataMember]
        public decimal? OriginalPOQty { get; set; }

        [DataMember]
        public decimal PickedQty { get; set; }

        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public decimal PretaxPrice { get; set; }

        [DataMember]
        public DateTime? PricingDate { get; set; }

        [DataMember]
        public decimal ReceivedQty { get; set; }

        [DataMember]
        public decimal ReleasedQty { get; set; }

        [DataMember]
        public decimal RemediedQty { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public int ShipToID { get; set; }

        [DataMember]
        public decimal ShippedQty { get; set; }

        /// <summary>
        /// SourceOrderDetailID and SourceOrderID are both nullable and independent, so one can be
        /// set without the other, and nothing here requires them to agree.
        /// </summary>
        [DataMember]
        public int? SourceOrderDetailID { get; set; }

        [DataMember]
        public int? SourceOrderID { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public decimal SuggestedQty { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
