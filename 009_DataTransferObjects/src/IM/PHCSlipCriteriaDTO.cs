/*
 * Holds the filter values for a PHC slip: entity, storage area, optional category, an ABC code,
 * two string flags, and minimum days and quantity.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class PHCSlipCriteriaDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ABCCode { get; set; }

        [DataMember]
        public int? CategoryID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string InvActiveFlag { get; set; }

        [DataMember]
        public string InvQtyFlag { get; set; }

        /// <summary>
        /// MinDays and MinQty are value types that default to 0, so an unset threshold is sent as 0
        /// rather than omitted.
        /// </summary>
        [DataMember]
        public int MinDays { get; set; }

        [DataMember]
        public decimal MinQty { get; set; }

        [DataMember]
        public int PHCSlipID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }
    }
}
