/*
 * Carries three order totals as decimals. Unlike the other SD DTOs it has no base class, so its
 * contract consists only of these three members.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderSumAmountDTO
    {
        [DataMember]
        public decimal LocalTotalAmount { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public decimal TotalTaxAmount { get; set; }
    }
}
