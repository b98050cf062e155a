/*
 * Serializable record of an item's accepted quantity, base accepted quantity and unit code; it has
 * no base class, so only these four members travel.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRDetailFromOrderDTO
    {
        [DataMember]
        public decimal BaseAcceptedQty { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from a zero quantity.
        /// </summary>
        [DataMember]
        public decimal? QtyAccepted { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
