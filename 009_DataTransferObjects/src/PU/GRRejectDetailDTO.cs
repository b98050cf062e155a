/*
 * Rejection record for one line, addressed by GRID and GRDetailID, with the rejected quantity, an
 * integer complaint reason code, free-text comments and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRRejectDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// No values are enumerated here, so this carries whatever integer the caller sets.
        /// </summary>
        [DataMember]
        public int ComplaintReasonCode { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int GRDetailID { get; set; }

        [DataMember]
        public int GRID { get; set; }

        [DataMember]
        public decimal QtyRejected { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
