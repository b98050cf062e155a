/*
 * Price point tied to an order code, GR code and an optional document date; a plain class without
 * the shared base type.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PUHistoryPriceDTO
    {
        [DataMember]
        public string OrderCode { get; set; }
        [DataMember]
        public string GRCode { get; set; }
        [DataMember]
        public DateTime? DocDate { get; set; }
        [DataMember]
        public decimal Price { get; set; }
    }
}
