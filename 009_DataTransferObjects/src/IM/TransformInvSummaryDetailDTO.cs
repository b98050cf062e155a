/*
 * Presents one inventory summary row as display strings for item, unit, color, size and
 * description, plus location, lot, balance and an optional TieUp number.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class TransformInvSummaryDetailDTO
    {
        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string UMName { get; set; }

        [DataMember]
        public string ColorName { get; set; }

        /// <summary>
        /// The property is named sizeName in lowercase, and data contract serialization uses that
        /// exact spelling on the wire.
        /// </summary>
        [DataMember]
        public string sizeName { get; set; }

        [DataMember]
        public string ItemDesc { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal BalanceQty { get; set; }

        [DataMember]
        public int? TieUp { get; set; }
    }
}
