/*
 * Master record for a PR type: code, name, description, BGID, integer status and created and
 * updated audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PRTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string PRTypeCode { get; set; }

        [DataMember]
        public string PRTypeDesc { get; set; }

        [DataMember]
        public string PRTypeName { get; set; }

        /// <summary>
        /// A raw int with no enumeration here, so any value round-trips unchanged.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Non-nullable, so a record never updated still carries a date, DateTime.MinValue if
        /// unset.
        /// </summary>
        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
