/*
 * Describes one document line with a quantity: the MM type code and name, document type, code,
 * date and line number. DocumentDate is the only nullable property.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class TieUpDetailDTO
    {
        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public string DocType { get; set; }

        [DataMember]
        public string DocCode { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public string MMTypeName { get; set; }
    }
}
