/*
 * Describes one inventory journal line: the document it came from, the item, lot, location and
 * storage area it touched, and the quantities moved in and out. It inherits from
 * DataTransferObjectBase<int> and adds only serializable properties, with no behavior.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvJournalDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int DocTypeCode { get; set; }

        [DataMember]
        public string DocTypeName { get; set; }

        [DataMember]
        public string DocumentCode { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int DocumentDetailID { get; set; }

        [DataMember]
        public int DocumentID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// InQty and OutQty are two independent decimals that default to 0. No property here holds
        /// their difference, so a net movement must be computed by the reader; for example, InQty 5
        /// and OutQty 2 give 3.
        /// </summary>
        [DataMember]
        public decimal InQty { get; set; }

        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public string MMTypeName { get; set; }

        [DataMember]
        public decimal OutQty { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }
    }
}
