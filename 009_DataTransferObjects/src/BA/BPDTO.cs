/*
 * Flat data contract for a business partner record. It carries ids, codes and names of the owner,
 * partner and source entities as plain values, so it serializes without an object graph.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BPDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BPGroupName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Holds the BA_BP discriminator value: 10 for a customer and 20 for a supplier, per the
        /// mapping.
        /// </summary>
        [DataMember]
        public int GlobalPRCode { get; set; }

        /// <summary>
        /// This is null when no original BP is recorded.
        /// </summary>
        [DataMember]
        public int? OriginalBPID { get; set; }

        [DataMember]
        public int OwnerEntityID { get; set; }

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

        /// <summary>
        /// Serialized under the lowercase name isPrimary, because DataMember takes the property
        /// name when no name is given.
        /// </summary>
        [DataMember]
        public bool isPrimary { get; set; }
    }
}
