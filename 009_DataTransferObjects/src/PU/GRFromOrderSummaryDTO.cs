/*
 * Summary record for an order: order code, carrier, seller and ship-to names, reference number and
 * an integer status, each serialized under its own property name.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRFromOrderSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string CarrierName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Only DocumentDate is nullable; CreatedDate always holds a value, DateTime.MinValue if
        /// never set.
        /// </summary>
        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        [DataMember]
        public string ShipToName { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
