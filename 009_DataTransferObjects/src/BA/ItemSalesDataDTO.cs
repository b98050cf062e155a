/*
 * Holds per-entity sales settings for an item: an optional sales date window, a list price, order
 * quantity bounds, a selling UM and a sales group code.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemSalesDataDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nullable, like EndSalesDate, so either end of the window can be open; nothing here keeps
        /// the begin date before the end date.
        /// </summary>
        [DataMember]
        public DateTime? BeginSalesDate { get; set; }

        [DataMember]
        public DateTime? EndSalesDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public decimal? ListPrice { get; set; }

        [DataMember]
        public decimal? MaxOrderQty { get; set; }

        [DataMember]
        public decimal? MinOrderQty { get; set; }

        /// <summary>
        /// Non-nullable, unlike the group codes in ItemPurchaseDataDTO, so it reads 0 when unset.
        /// </summary>
        [DataMember]
        public int SDGroupCode { get; set; }

        [DataMember]
        public string SellingUMCode { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }
    }
}
