/*
 * Carries one order quantity for an item, together with the order code and its dates. CreatedDate
 * is non-nullable, unlike DocumentDate and RequestDate, so it never serializes as null.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class OnWayStockDTO
    {
        [DataMember]
        public string OrderCode { get; set; }
        [DataMember]
        public DateTime? DocumentDate { get; set; }
        [DataMember]
        public DateTime? RequestDate { get; set; }
        [DataMember]
        public DateTime CreatedDate { get; set; }
        [DataMember]
        public int ItemID { get; set; }
        [DataMember]
        public decimal Qty { get; set; }
    }
}
