/*
 * Links an entity to a partner entity under a numeric partner type, on
 * DataTransferObjectBase<int>. It also carries the partner's code and short name, comments, a
 * version string, and audit IDs and dates.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class OrderPartnerDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BPID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int GlobalPRCode { get; set; }

        [DataMember]
        public string OrderPartnerEntityCode { get; set; }

        [DataMember]
        public int OrderPartnerEntityID { get; set; }

        [DataMember]
        public string OrderPartnerShortEntityName { get; set; }

        [DataMember]
        public int PartnerEntityID { get; set; }

        /// <summary>
        /// PartnerType is the raw number and PartnerTypeName its text; they are set separately and
        /// not checked against each other.
        /// </summary>
        [DataMember]
        public int PartnerType { get; set; }

        [DataMember]
        public string PartnerTypeName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// A plain string; this class neither compares nor increments it.
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }
}
