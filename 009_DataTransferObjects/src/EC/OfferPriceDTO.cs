/*
 * Small price record per offer document; although its members are declared out of order, they
 * serialize alphabetically by default.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.EC
{
    [DataContract]
    [Serializable]
    public class OfferPriceDTO
    {
        [DataMember]
        public string OfferCode { get; set; }
        [DataMember]
        public DateTime? DocumentDate { get; set; }
        [DataMember]
        public decimal? NetPrice { get; set; }
        [DataMember]
        public int DocTypeCode { get; set; }
    }
}
