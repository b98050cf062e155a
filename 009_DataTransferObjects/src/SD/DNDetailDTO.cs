/*
 * Holds one DN line: the item, its quantities, prices and tax, and links to the header and order
 * line as plain integer IDs. DNID is only a value the serializer carries, and no code here ties it
 * to a DNDTO instance. Amount, PretaxAmount and TaxAmount are stored decimals, not values computed
 * from Qty and the prices.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class DNDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public decimal BaseQty { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int? ComplaintReasonCode { get; set; }

        [DataMember]
        public decimal CostPrice { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DNID { get; set; }

        [DataMember]
        public int DeptID { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public decimal Factor { get; set; }

        /// <summary>
        /// IsLotControl is string-typed, so any text or null passes through. It is carried next to
        /// LotNo without any check in this class.
        /// </summary>
        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public int LineNum { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public decimal ListPrice { get; set; }

        [DataMember]
        public decimal LocalAmount { get; set; }

        [DataMember]
        public decimal LocalNetPrice { get; set; }

        /// <summary>
        /// LocalPrice is nullable, unlike LocalNetPrice and LocalAmount. A receiver must handle
        /// null here, while the other local figures read 0 when unset.
        /// </summary>
        [DataMember]
        public decimal? LocalPrice { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal NetPrice { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public int OrderDetailID { get; set; }

        /// <summary>
        /// OrderID, OrderPlanDetailID, OrderTypeID and PaymentTermID are nullable, but
        /// OrderDetailID is a plain int. A line without an order link therefore still carries
        /// OrderDetailID as 0.
        /// </summary>
        [DataMember]
        public int? OrderID { get; set; }

        [DataMember]
        public int? OrderPlanDetailID { get; set; }

        [DataMember]
        public int? OrderTypeID { get; set; }

        [DataMember]
        public int? PaymentTermID { get; set; }

        [DataMember]
        public decimal PretaxAmount { get; set; }

        [DataMember]
        public decimal PretaxPrice { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public decimal QtyAccepted { get; set; }

        [DataMember]
        public decimal QtyInvalid { get; set; }

        [DataMember]
        public decimal QtyReceived { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public decimal TaxAmount { get; set; }

        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public decimal UnitPrice { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
