/*
 * Holds one entry of a price list, keyed by PriceListID, that gives a Value with a MinQty and a
 * UMCode. The entry can target an ItemID, StdItemID, BrandID, CategoryID or ListingYear. All of
 * these are nullable, and nothing here requires exactly one of them to be set.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class PriceListDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int? BrandID { get; set; }

        [DataMember]
        public int? CategoryID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public int? ListingYear { get; set; }

        /// <summary>
        /// MinQty is a non-nullable decimal, so an entry with no stated minimum reads 0.
        /// </summary>
        [DataMember]
        public decimal MinQty { get; set; }

        [DataMember]
        public int PriceListID { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public decimal Value { get; set; }
    }
}
