/*
 * Describes one document line that holds stock: the item, the source storage area and an optional
 * target area, the document's identity and date, the movement type, the occupied quantity, the
 * unit and the status, each code paired with its display name.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    /// <summary>
    /// Members are declared out of alphabetical order, but without Order settings the serializer
    /// still writes them alphabetically.
    /// </summary>
    [DataContract]
    [Serializable]
    public class InvBalanceOccupyDetailDTO
    {
        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public int FromStorageAreaID { get; set; }

        [DataMember]
        public string FromStorageAreaCode { get; set; }

        [DataMember]
        public string FromStorageAreaName { get; set; }

        /// <summary>
        /// Only the target area is nullable; FromStorageAreaID is a plain int, so every row has a
        /// source area value, which is 0 if unset.
        /// </summary>
        [DataMember]
        public int? ToStorageAreaID { get; set; }

        [DataMember]
        public string ToStorageAreaCode { get; set; }

        [DataMember]
        public string ToStorageAreaName { get; set; }

        [DataMember]
        public string DocumentType { get; set; }

        [DataMember]
        public string DocumentNo { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public string MMTypeName { get; set; }

        [DataMember]
        public decimal OccupiedQty { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public string UMName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StatusName { get; set; }
    }
}
