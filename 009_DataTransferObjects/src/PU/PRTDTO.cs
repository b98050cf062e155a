/*
 * Header of a PRT document: accounting year and period, parties (bill-to, buyer, seller,
 * ship-from, ship-to, carrier, agent), payment and shipment codes, a link to a related document,
 * return type and reason, and amounts split into pretax, tax, total and local total, with audit
 * fields. Every value is set by the sender; nothing here derives one member from another.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PRTDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// AccYear and AccPeriod are separate ints with no range check here, so a period such as 13
        /// or 0 passes through unchanged.
        /// </summary>
        [DataMember]
        public int AccPeriod { get; set; }

        [DataMember]
        public int AccYear { get; set; }

        [DataMember]
        public int BillToID { get; set; }

        [DataMember]
        public int BuyerID { get; set; }

        /// <summary>
        /// Optional links (carrier, payment method and term, shipment method and term, storage
        /// area, related document ID, revision, print count) are int?, so null means unset; the
        /// other ints read 0 when unset.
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
        public string CreatedUserName { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public decimal LocalTotalAmount { get; set; }

        [DataMember]
        public string PRTCode { get; set; }

        [DataMember]
        public int? PaymentMethodCode { get; set; }

        [DataMember]
        public int? PaymentTermID { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        /// <summary>
        /// PretaxAmount, TaxAmount and TotalAmount are stored, not computed; nothing here checks
        /// that 100 pretax plus 13 tax equals a total of 113.
        /// </summary>
        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public int? PrintNum { get; set; }

        [DataMember]
        public int PurchaseAgentID { get; set; }

        /// <summary>
        /// Wire name is RefrenceNo as spelled.
        /// </summary>
        [DataMember]
        public string RefrenceNo { get; set; }

        /// <summary>
        /// RelatedDocType is a required int while RelatedDocID is nullable, so a type can be
        /// present with no document ID.
        /// </summary>
        [DataMember]
        public string RelatedDocCode { get; set; }

        [DataMember]
        public int? RelatedDocID { get; set; }

        [DataMember]
        public int RelatedDocType { get; set; }

        [DataMember]
        public int ReturnOrderTypeID { get; set; }

        [DataMember]
        public int ReturnReasonCode { get; set; }

        [DataMember]
        public int? Revision { get; set; }

        [DataMember]
        public int SOBID { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        [DataMember]
        public int ShipFromID { get; set; }

        [DataMember]
        public int ShipToID { get; set; }

        [DataMember]
        public int? ShipmentMethodCode { get; set; }

        [DataMember]
        public int? ShipmentTermCode { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public int WorkGroupID { get; set; }
    }
}
