/*
 * Carries an offer header: parties, dates, currency and totals, shipping and payment codes, links
 * to source and original offers, and audit stamps. It holds only auto-properties, so nothing here
 * computes totals or checks dates or links.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.EC
{
    /// <summary>
    /// Properties are listed alphabetically, matching the default ordinal order in which the data
    /// contract serializer writes them; that ordering is also why lower-case isAuto comes last.
    /// </summary>
    [DataContract]
    [Serializable]
    public class OfferDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BillToID { get; set; }

        [DataMember]
        public int BuyerID { get; set; }

        /// <summary>
        /// Nullable IDs such as CarrierID let an offer go without a carrier, agent or work group; a
        /// missing value is written as null, not 0.
        /// </summary>
        [DataMember]
        public int? CarrierID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Only CreatedDate and UpdatedDate are non-nullable dates; they read DateTime.MinValue
        /// when never set, while the other dates stay null.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        /// <summary>
        /// ExchangeRate and the amounts are decimal; nothing here ties LocalTotalAmount to
        /// TotalAmount and ExchangeRate.
        /// </summary>
        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public DateTime? ExpireDate { get; set; }

        [DataMember]
        public string FromPortCode { get; set; }

        /// <summary>
        /// This is a string, as is isAuto, so the type does not restrict it to two values.
        /// </summary>
        [DataMember]
        public string IsPublic { get; set; }

        [DataMember]
        public decimal LocalTotalAmount { get; set; }

        [DataMember]
        public int MaxLineNo { get; set; }

        [DataMember]
        public string OfferCode { get; set; }

        [DataMember]
        public int OfferType { get; set; }

        /// <summary>
        /// The original and source offers are each referenced by a nullable ID and a code string;
        /// the class does not keep the two halves of a pair in step.
        /// </summary>
        [DataMember]
        public string OriginalOfferCode { get; set; }

        [DataMember]
        public int? OriginalOfferID { get; set; }

        [DataMember]
        public int PaymentMethodCode { get; set; }

        [DataMember]
        public int PaymentTermID { get; set; }

        [DataMember]
        public int? PurchaseAgentID { get; set; }

        [DataMember]
        public int? PurchaseWorkGroupID { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public DateTime? RespondDate { get; set; }

        [DataMember]
        public int Revision { get; set; }

        [DataMember]
        public int? SalesRepID { get; set; }

        [DataMember]
        public int? SalesWorkGroupID { get; set; }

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
        public string SourceOfferCode { get; set; }

        [DataMember]
        public int? SourceOfferID { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string ToPortCode { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public decimal TotalDiscount { get; set; }

        [DataMember]
        public decimal TotalDiscountAmt { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string isAuto { get; set; }
    }
}
