/*
 * Links an item to one vendor for an entity, carrying the vendor's code and short name, a price
 * and currency, order quantity limits, average order days, a primary marker, a Version string and
 * audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemVendorDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int? AvgOrderDay { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// A bool, whereas EntityAddressDTO keeps its IsPrimary as a string.
        /// </summary>
        [DataMember]
        public bool IsPrimary { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public decimal? MaxOrderQty { get; set; }

        [DataMember]
        public decimal? MinOrderQty { get; set; }

        /// <summary>
        /// Non-nullable here even though ItemID is nullable, so an unset standard item reads 0.
        /// </summary>
        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string VendorEntityCode { get; set; }

        [DataMember]
        public int VendorID { get; set; }

        /// <summary>
        /// A nullable decimal, so an unknown price is null rather than 0; its currency is carried
        /// separately in CurrencyCode.
        /// </summary>
        [DataMember]
        public decimal? VendorPrice { get; set; }

        [DataMember]
        public string VendorShortName { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
