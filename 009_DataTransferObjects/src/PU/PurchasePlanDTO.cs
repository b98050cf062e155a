/*
 * Plan line tied to a PR line through PRID, PRDetailID and PRCode, holding the item and unit,
 * request, base request, order and received quantities, prices with a suggested price and a
 * separate PR currency, and optional links to buyer, seller, purchase agent, work group, order and
 * a source plan. Each member serializes under its property name.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PurchasePlanDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        [DataMember]
        public decimal BaseRequestQty { get; set; }

        [DataMember]
        public int? BuyerID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int? EntityID { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public decimal LocalPrice { get; set; }

        /// <summary>
        /// OrderID and OrderDetailID are nullable, so null means no order is linked.
        /// </summary>
        [DataMember]
        public int? OrderDetailID { get; set; }

        [DataMember]
        public int? OrderID { get; set; }

        [DataMember]
        public decimal OrderQty { get; set; }

        [DataMember]
        public string PRCode { get; set; }

        /// <summary>
        /// CurrencyCode and PRCurrencyCode are kept side by side; ExchangeRate is not tied to
        /// either by this type, so a mismatch goes unchecked.
        /// </summary>
        [DataMember]
        public string PRCurrencyCode { get; set; }

        [DataMember]
        public int PRDetailID { get; set; }

        [DataMember]
        public int PRID { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        /// <summary>
        /// PurchaseAgent and WorkGroup are name strings paired with nullable IDs; the caller sets
        /// both halves of each pair.
        /// </summary>
        [DataMember]
        public string PurchaseAgent { get; set; }

        [DataMember]
        public int? PurchaseAgentID { get; set; }

        /// <summary>
        /// ReceiveQty, OrderQty and RequestQty are independent; a RequestQty of 100 with an
        /// OrderQty of 60 is not checked against ReceiveQty here.
        /// </summary>
        [DataMember]
        public decimal ReceiveQty { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public decimal RequestQty { get; set; }

        [DataMember]
        public int? SellerID { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        /// <summary>
        /// Nullable int; null when no source plan is set.
        /// </summary>
        [DataMember]
        public int? SourcePlanID { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public decimal SuggestedPrice { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string WorkGroup { get; set; }

        [DataMember]
        public int? WorkGroupID { get; set; }
    }
}
