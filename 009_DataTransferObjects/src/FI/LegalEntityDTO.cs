/*
 * Carries a legal entity's control center and set-of-books links, audit stamps and a version
 * string, with no logic.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class LegalEntityDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Both links are nullable, so an entity can be sent with neither one assigned.
        /// </summary>
        [DataMember]
        public int? ControlCenterID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int? SOBID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
