/*
 * Header-level summary of a GR document: its code, order code, seller and ship-to names, currency,
 * total amount, status and receipt reason, with the creator's name rather than an ID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public DateTime DocumentDate { get; set; }

        [DataMember]
        public string GRCode { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        /// <summary>
        /// ReceiptReason and Status are raw ints, not enums, so any integer round-trips unchecked.
        /// </summary>
        [DataMember]
        public int ReceiptReason { get; set; }

        /// <summary>
        /// Serialized under the name RefrenceNo exactly as spelled; renaming the property changes
        /// the wire name.
        /// </summary>
        [DataMember]
        public string RefrenceNo { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        [DataMember]
        public string ShipToName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }
    }
}
