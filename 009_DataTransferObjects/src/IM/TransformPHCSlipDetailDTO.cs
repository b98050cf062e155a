/*
 * Carries a subset of PHCSlipDetailDTO's properties under the same names: the inventory summary
 * ID, item and standard item IDs, ledger quantity, line number, location, lot, storage area and
 * unit code. It has no actual or difference quantity.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class TransformPHCSlipDetailDTO
    {
        [DataMember]
        public int InvSummaryID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public decimal LedgerQty { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public string LocationNo { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
