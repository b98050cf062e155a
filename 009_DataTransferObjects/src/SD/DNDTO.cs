/*
 * Holds one DN header as plain serializable values: parties, dates, weights, amounts and status
 * codes, with no computation or validation. PretaxAmount, TaxAmount and TotalAmount are
 * independent fields, so nothing here keeps them consistent, and whatever fills the object must do
 * that. The properties are listed in ordinal name order, which is the order DataContractSerializer
 * uses for unordered data members.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class DNDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AccPeriod { get; set; }

        [DataMember]
        public int AccYear { get; set; }

        [DataMember]
        public int BillToID { get; set; }

        [DataMember]
        public int BuyerID { get; set; }

        [DataMember]
        public int CarrierID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreditCheckResult { get; set; }

        [DataMember]
        public int CreditStatus { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string DNCode { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        /// <summary>
        /// DocumentDate and PostDate are nullable, so null means unset. CreatedDate and UpdatedDate
        /// fall back to DateTime.MinValue when never assigned.
        /// </summary>
        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string FromPortCode { get; set; }

        /// <summary>
        /// Weights, volume and amounts use decimal, which stores base-10 values exactly. For
        /// example, 0.1 + 0.2 gives exactly 0.3, with no binary rounding residue.
        /// </summary>
        [DataMember]
        public decimal GrossWeight { get; set; }

        /// <summary>
        /// IsPicked is a string, not a bool, so the contract accepts any text or null, and both
        /// sides must agree on the values used.
        /// </summary>
        [DataMember]
        public string IsPicked { get; set; }

        [DataMember]
        public decimal NetWeight { get; set; }

        [DataMember]
        public int? OrderID { get; set; }

        [DataMember]
        public int OrderTypeID { get; set; }

        [DataMember]
        public int PaymentMethodCode { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public int? PrintNum { get; set; }

        /// <summary>
        /// A [DataMember] without a Name uses the property name, so RefrenceNo is the wire name
        /// exactly as spelled. Renaming the property changes the contract, and peers that still
        /// send RefrenceNo would no longer fill it.
        /// </summary>
        [DataMember]
        public string RefrenceNo { get; set; }

        [DataMember]
        public int? Revision { get; set; }

        [DataMember]
        public int SOBID { get; set; }

        [DataMember]
        public int SalesRepID { get; set; }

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
        public int Status { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public string ToPortCode { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public decimal Volume { get; set; }

        [DataMember]
        public int? WarehouseID { get; set; }

        [DataMember]
        public int WorkGroupID { get; set; }
    }
}
