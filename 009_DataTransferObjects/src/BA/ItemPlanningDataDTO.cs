/*
 * Holds per-entity planning parameters for an item: stock bounds, safety stock and days, lead and
 * order-cycle times, coverage and selling rates, and a replenish type, keyed by EntityID with
 * nullable item links.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemPlanningDataDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal? CoverageRate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public int? LeadTime { get; set; }

        /// <summary>
        /// Nullable, like MinStockQty; the class does not check that the minimum stays at or below
        /// the maximum.
        /// </summary>
        [DataMember]
        public decimal? MaxStockQty { get; set; }

        [DataMember]
        public decimal? MinStockQty { get; set; }

        [DataMember]
        public int? OrderCycleTime { get; set; }

        /// <summary>
        /// Apart from EntityID, this is the only non-nullable member, so it is 0 when unset while
        /// every other setting can be null.
        /// </summary>
        [DataMember]
        public int ReplenishType { get; set; }

        [DataMember]
        public int? SafetyDay { get; set; }

        [DataMember]
        public decimal? SafetyStock { get; set; }

        [DataMember]
        public decimal? SellingRate { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }
    }
}
