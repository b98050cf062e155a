/*
 * Holds one movement reason in a language: integer reason, type and document type codes, with a
 * name, a description and a status.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MovementReasonDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int DocTypeCode { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        /// <summary>
        /// An int code, while the reason's name and description are strings; MMTypeCode below
        /// shares its name and type with MovementTypeDTO's member.
        /// </summary>
        [DataMember]
        public int MMReasonCode { get; set; }

        [DataMember]
        public string MMReasonDesc { get; set; }

        [DataMember]
        public string MMReasonName { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
