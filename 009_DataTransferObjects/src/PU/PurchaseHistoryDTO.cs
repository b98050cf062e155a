/*
 * One purchase history entry for an item, combining document context (order, related document and
 * detail line, parties, payment and shipment codes, dates) with quantity, price and amount figures
 * in document and local terms, plus invoiced counterparts of quantity, amount and tax. All values
 * are set by the sender; nothing in this type computes one from another, so totals, local figures
 * and invoiced parts can disagree unless the producer keeps them aligned.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PurchaseHistoryDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Amount, LocalAmount and the invoiced totals are independent decimals; with Qty 5 and
        /// Price 2 the DTO does not itself produce an Amount of 10.
        /// </summary>
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public decimal AmountInvoiced { get; set; }

        [DataMember]
        public int BillToID { get; set; }

        [DataMember]
        public int BuyerID { get; set; }

        [DataMember]
        public int? CarrierID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public DateTime? DocDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public decimal LocalAmount { get; set; }

        [DataMember]
        public decimal LocalAmountInvoiced { get; set; }

        /// <summary>
        /// LocalPrice and PretaxPrice are nullable but Price is not, so only those two can signal
        /// an absent value; Price reads 0 when unset.
        /// </summary>
        [DataMember]
        public decimal? LocalPrice { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        /// <summary>
        /// OrderID and OrderTypeID are nullable while RelatedDocID and RelatedDocDetailID are plain
        /// ints, so an entry may lack an order but always carries a related document ID, 0 if
        /// unset.
        /// </summary>
        [DataMember]
        public int? OrderID { get; set; }

        [DataMember]
        public int? OrderTypeID { get; set; }

        /// <summary>
        /// Unlike PRTDTO, the payment and shipment codes here are non-nullable ints and read 0 when
        /// unset.
        /// </summary>
        [DataMember]
        public int PaymentMethodCode { get; set; }

        [DataMember]
        public int PaymentTermID { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public decimal? PretaxPrice { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public int PurchaseAgentID { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public decimal QtyInvoiced { get; set; }

        [DataMember]
        public string RelatedDocCode { get; set; }

        [DataMember]
        public int RelatedDocDetailID { get; set; }

        [DataMember]
        public int RelatedDocID { get; set; }

        [DataMember]
        public int RelatedDocType { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public int ShipFromID { get; set; }

        [DataMember]
        public int ShipToID { get; set; }

        [DataMember]
        public int ShipmentMethodCode { get; set; }

        [DataMember]
        public int ShipmentTermCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public decimal TaxAmountInvoiced { get; set; }

        /// <summary>
        /// A bare decimal; whether it is a fraction or a percentage is not fixed by this type.
        /// </summary>
        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public int WorkGroupID { get; set; }
    }
}
