/*
 * Carries an inventory adjustment header: code, reason, movement type, dates, optional department,
 * partner and storage area, print count, line counter, status and audit stamps, with display names
 * beside some IDs.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvAdjustmentDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AdjustReason { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        /// <summary>
        /// DeptID, PartnerEntityID and StorageAreaID are nullable, so a header may lack any of
        /// them; their name strings are sent independently.
        /// </summary>
        [DataMember]
        public int? DeptID { get; set; }

        /// <summary>
        /// DocumentDate is non-nullable and defaults to DateTime.MinValue, while PostDate can stay
        /// null.
        /// </summary>
        [DataMember]
        public DateTime DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string InvAdjustmentCode { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public int MaxLineNo { get; set; }

        [DataMember]
        public int? PartnerEntityID { get; set; }

        [DataMember]
        public string PartnerName { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public int PrintNum { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public string StorageAreaName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// isAuto is a string, and because it is lower-case it serializes after every upper-case
        /// member in the default ordinal order.
        /// </summary>
        [DataMember]
        public string isAuto { get; set; }
    }
}
