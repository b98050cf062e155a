/*
 * Serializable wrapper around a single decimal unit price.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class UnitPriceDTO
    {
        [DataMember]
        public decimal UnitPrice { get; set; }
    }
}
