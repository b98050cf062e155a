/*
 * Holds an inventory transfer header: source and target entity, storage area and warehouse,
 * document and post dates, status, print count, audit fields and the detail lines.
 * InvTransferDetailDTO lines can travel in two separate properties, a ZENSANIARecords collection
 * and a plain List, and nothing in this class copies one into the other. Every property is a
 * [DataMember], so the header and any lines it holds are serialized together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvTransferDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public DateTime DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int FromEntityID { get; set; }

        [DataMember]
        public string FromEntityName { get; set; }

        [DataMember]
        public int FromStorageAreaID { get; set; }

        [DataMember]
        public string FromStorageAreaName { get; set; }

        [DataMember]
        public int FromWarehouseID { get; set; }

        [DataMember]
        public string InvTransferCode { get; set; }

        [DataMember]
        public ZENSANIARecords<InvTransferDetailDTO> InvTransferDetail { get; set; }

        /// <summary>
        /// IsOneStep, like isAuto further down, is a string rather than a bool, so this class
        /// imposes no set of allowed values. The lowercase name isAuto is also its exact wire name.
        /// </summary>
        [DataMember]
        public string IsOneStep { get; set; }

        [DataMember]
        public List<InvTransferDetailDTO> Items { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        /// <summary>
        /// MaxLineNo, PrintNum and Status are plain ints that read 0 until they are set.
        /// </summary>
        [DataMember]
        public int MaxLineNo { get; set; }

        [DataMember]
        public int? PartnerEntityID { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public int PrintNum { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int ToEntityID { get; set; }

        [DataMember]
        public string ToEntityName { get; set; }

        [DataMember]
        public int ToStorageAreaID { get; set; }

        [DataMember]
        public string ToStorageAreaName { get; set; }

        [DataMember]
        public int ToWarehouseID { get; set; }

        [DataMember]
        public int TransferReason { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string isAuto { get; set; }
    }
}
