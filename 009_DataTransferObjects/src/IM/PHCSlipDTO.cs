/*
 * Holds a PHC slip header with its code, type, status, version, document date, optional start and
 * end dates, print count and audit fields. The slip's lines live in PHCSlipDetailDTO, which
 * carries a matching PHCSlipID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class PHCSlipDTO : DataTransferObjectBase<int>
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
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int MaxLineNo { get; set; }

        [DataMember]
        public string PHCSlipCode { get; set; }

        [DataMember]
        public int PHCType { get; set; }

        [DataMember]
        public int PrintNum { get; set; }

        /// <summary>
        /// StartDate and EndDate are both nullable, and nothing here checks that one precedes the
        /// other.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string isAuto { get; set; }
    }
}
