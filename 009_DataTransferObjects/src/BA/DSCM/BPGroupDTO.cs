/*
 * Carries one group record, with code, name, description and integer type fields, as a data
 * contract whose every property is a serialized member on the framework base closed over int.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM
{
    [DataContract]
    [Serializable]
    public class BPGroupDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string BPGroupCode { get; set; }

        [DataMember]
        public string BPGroupDesc { get; set; }

        [DataMember]
        public string BPGroupName { get; set; }

        /// <summary>
        /// A raw int rather than an enum, so any integer passes through serialization unchecked,
        /// and a member missing from the payload deserializes as 0.
        /// </summary>
        [DataMember]
        public int BPGroupType { get; set; }

        [DataMember]
        public int GlobalPRCode { get; set; }
    }
}
