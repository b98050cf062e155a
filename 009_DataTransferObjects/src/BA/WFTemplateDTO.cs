/*
 * Versioned template record on DataTransferObjectBase<int>. It holds name, content, layout and
 * rules strings, a message type code, a status, an owning entity ID, and audit IDs and dates.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WFTemplateDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int MsgTypeCode { get; set; }

        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// TemplateContent, TemplateLayout and TemplateRules are opaque strings; this class does no
        /// parsing or validation.
        /// </summary>
        [DataMember]
        public string TemplateContent { get; set; }

        [DataMember]
        public string TemplateLayout { get; set; }

        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string TemplateRules { get; set; }

        /// <summary>
        /// A plain int; nothing here increments it or keeps versions unique per template name.
        /// </summary>
        [DataMember]
        public int TemplateVersion { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
