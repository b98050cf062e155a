/*
 * Data contract describing a business message type: its code, texts, language, document link,
 * status, and optional alert code, document type and expiry days.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BizMsgTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int? AlertMsgTypeCode { get; set; }

        [DataMember]
        public int BizMsgMainTypeID { get; set; }

        [DataMember]
        public int? DocTypeCode { get; set; }

        [DataMember]
        public string DocumentURL { get; set; }

        [DataMember]
        public int? ExpireDays { get; set; }

        /// <summary>
        /// IsEmail and IsSMS are strings rather than booleans, and the contract sets no format for
        /// their values.
        /// </summary>
        [DataMember]
        public string IsEmail { get; set; }

        [DataMember]
        public string IsSMS { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public int MsgTypeCode { get; set; }

        [DataMember]
        public string MsgTypeDesc { get; set; }

        [DataMember]
        public string MsgTypeName { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
