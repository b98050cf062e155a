/*
 * Carries one offer line, tied to its header by OfferID: the item and standard item, quantity,
 * unit of measure, plain and Local-prefixed price and amount figures, tax, discount and audit
 * stamps. It is a bag of auto-properties, so no figure is computed from another here.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.EC
{
    [DataContract]
    [Serializable]
    public class OfferDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        [DataMember]
        public decimal Discount { get; set; }

        [DataMember]
        public decimal DiscountAmt { get; set; }

        [DataMember]
        public decimal Factor { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        /// <summary>
        /// Some prices, namely LineNetPrice, ListPrice, NetPrice, PreTaxPrice and UnitPrice, are
        /// nullable and can be left unset. The amounts and the Local prices are non-nullable
        /// decimals that read 0 when unset.
        /// </summary>
        [DataMember]
        public decimal? LineNetPrice { get; set; }

        /// <summary>
        /// LineNum is nullable, unlike LineStatus, so a line may be sent without a number.
        /// </summary>
        [DataMember]
        public int? LineNum { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public decimal? ListPrice { get; set; }

        [DataMember]
        public decimal LocalAmount { get; set; }

        [DataMember]
        public decimal LocalLineNetPrice { get; set; }

        [DataMember]
        public decimal LocalNetPrice { get; set; }

        [DataMember]
        public decimal? NetPrice { get; set; }

        [DataMember]
        public int OfferID { get; set; }

        [DataMember]
        public decimal PreTaxAmount { get; set; }

        [DataMember]
        public decimal? PreTaxPrice { get; set; }

        /// <summary>
        /// Qty is decimal, so fractional quantities pass through unchanged.
        /// </summary>
        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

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
