/*
 * Describes a lot: its own, vendor and manufacturer lot numbers, the standard item and optional
 * item it belongs to, manufacture and expiry dates, quality level and original quantity.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class LotMasterDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        /// <summary>
        /// The dates, ItemID and QualityLevel are nullable and stay null when unknown. OriginalQty,
        /// BGID and StdItemID are value types that default to 0.
        /// </summary>
        [DataMember]
        public DateTime? ExpireDate { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public string Manufacture { get; set; }

        [DataMember]
        public DateTime? ManufactureDate { get; set; }

        [DataMember]
        public string ManufactureLotNo { get; set; }

        [DataMember]
        public decimal OriginalQty { get; set; }

        [DataMember]
        public int? QualityLevel { get; set; }

        [DataMember]
        public string StdItemCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string StdItemName { get; set; }

        [DataMember]
        public string VendorLotNo { get; set; }

        [DataMember]
        public string VendorName { get; set; }
    }
}
