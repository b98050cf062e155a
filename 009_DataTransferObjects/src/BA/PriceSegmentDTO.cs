/*
 * A named price band with lower and upper bounds, tied to an entity ID and a BGID, on
 * DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class PriceSegmentDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Either bound can be null, and nothing here checks that LowerPrice is not above
        /// HigherPrice.
        /// </summary>
        [DataMember]
        public decimal? HigherPrice { get; set; }

        [DataMember]
        public decimal? LowerPrice { get; set; }

        [DataMember]
        public string PriceSegmentDesc { get; set; }

        [DataMember]
        public string PriceSegmentName { get; set; }
    }
}
