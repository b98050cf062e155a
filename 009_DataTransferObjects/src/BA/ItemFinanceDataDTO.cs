/*
 * Holds per-entity finance settings for an item, with nullable ItemID and StdItemID, a cost
 * method, a GL group code and a tax group code.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemFinanceDataDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int CostMethod { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string GLGroupCode { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        /// <summary>
        /// A nullable decimal, so a missing planned price is sent as null rather than 0.
        /// </summary>
        [DataMember]
        public decimal? PlannedCostPrice { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }

        [DataMember]
        public int? TaxGroupCode { get; set; }
    }
}
