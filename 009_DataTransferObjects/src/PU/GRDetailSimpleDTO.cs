/*
 * Flat record of one accepted quantity with its unit, GR code and dates, serialized by property
 * name over a DataTransferObjectBase<int> base.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRDetailSimpleDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public DateTime DocumentDate { get; set; }

        [DataMember]
        public string GRCode { get; set; }

        /// <summary>
        /// Non-nullable here, unlike QtyAccepted in GRDetailFromOrderDTO, so an unset value reads
        /// 0.
        /// </summary>
        [DataMember]
        public decimal QtyAccepted { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
