/*
 * Holds a price list header: code, description, currency, priority and level, a customer and
 * entities, and an optional validity window from BeginDate to EndDate. Both ends of the window are
 * nullable, so an open end is null. This class does not check that BeginDate comes before EndDate.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class PriceListDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int ApplyScopeType { get; set; }

        /// <summary>
        /// BPGroupID through BPGroupID4 are five separate nullable ints rather than a collection,
        /// so adding a sixth group would change the data contract.
        /// </summary>
        [DataMember]
        public int? BPGroupID { get; set; }

        [DataMember]
        public int? BPGroupID1 { get; set; }

        [DataMember]
        public int? BPGroupID2 { get; set; }

        [DataMember]
        public int? BPGroupID3 { get; set; }

        [DataMember]
        public int? BPGroupID4 { get; set; }

        [DataMember]
        public DateTime? BeginDate { get; set; }

        [DataMember]
        public int CalcTypeID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int CustomerID { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int OwnerEntityID { get; set; }

        [DataMember]
        public int PriceLevel { get; set; }

        [DataMember]
        public string PriceListCode { get; set; }

        [DataMember]
        public string PriceListDesc { get; set; }

        [DataMember]
        public int Priority { get; set; }

        [DataMember]
        public int Revision { get; set; }

        [DataMember]
        public int SalesEntityID { get; set; }

        /// <summary>
        /// SourcePLID is nullable, so null means no source list. It holds only an ID value, not a
        /// reference to another PriceListDTO.
        /// </summary>
        [DataMember]
        public int? SourcePLID { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
