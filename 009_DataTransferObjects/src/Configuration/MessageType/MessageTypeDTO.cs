/*
 * Describes a message type with an integer key and per-language names. It also holds an optional
 * alert message type code and document type code, a document URL, email and SMS flags, and an
 * optional expiry in days.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType
{
    [DataContract]
    public class MessageTypeDTO
    {
        [DataMember]
        public int Key { get; set; }

        [DataMember]
        public Dictionary<string, string> Names { get; set; } // key=languageCode Value= name for this language

        /// <summary>
        /// Nullable, so it stays null when no value is sent, unlike the plain int members, which
        /// read 0.
        /// </summary>
        [DataMember]
        public int? AlertMsgTypeCode { get; set; }

        [DataMember]
        public int? DocTypeCode { get; set; }

        [DataMember]
        public string DocumentURL { get; set; }

        [DataMember]
        public bool IsEmail { get; set; }

        [DataMember]
        public bool IsSMS { get; set; }

        [DataMember]
        public int? ExpireDays { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int BizMsgMainTypeID { get; set; }
    }
}
