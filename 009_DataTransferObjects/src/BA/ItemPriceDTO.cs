/*
 * Bundles item, buyer and seller IDs with a quantity, UM code, currency, factor and two format
 * strings, outside the framework base, so it carries no base members.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemPriceDTO
    {
        [DataMember]
        public int BuyerID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public decimal Factor { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        /// <summary>
        /// Plain strings, as is QtyFormat; nothing here checks that they are valid format patterns.
        /// </summary>
        [DataMember]
        public string PriceFormat { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public string QtyFormat { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
