/*
 * Serializes one partner link record that embeds a full CustomerDTO and pairs owner, source and
 * partner entity identifiers with their codes, names and short names, plus a global code and
 * status.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM
{
    [DataContract]
    [Serializable]
    public class CustomerBPDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nested contract, so the whole CustomerDTO graph is serialized with this object, and a
        /// null reference travels as null.
        /// </summary>
        [DataMember]
        public CustomerDTO BACustomer { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int GlobalPRCode { get; set; }

        /// <summary>
        /// Nullable, so a missing value is told apart from 0 on the wire, unlike the plain int IDs
        /// beside it.
        /// </summary>
        [DataMember]
        public int? OriginalBPID { get; set; }

        [DataMember]
        public int OwnerEntityID { get; set; }

        /// <summary>
        /// No DataMember sets Order, so members go on the wire in ordinal name order after
        /// base-class members, not in declaration order.
        /// </summary>
        [DataMember]
        public string PartnerEntityCode { get; set; }

        [DataMember]
        public int PartnerEntityID { get; set; }

        [DataMember]
        public string PartnerEntityName { get; set; }

        [DataMember]
        public string PartnerShortName { get; set; }

        [DataMember]
        public string SourceEntityCode { get; set; }

        [DataMember]
        public string SourceEntityName { get; set; }

        [DataMember]
        public string SourceShortName { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
