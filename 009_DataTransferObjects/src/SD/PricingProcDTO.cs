/*
 * Holds a pricing procedure header: code, description, owning EntityID and audit fields.
 * CreateUserName differs from CreatedDate and CreatedUserID in spelling, and that spelling is its
 * wire name. In ordinal order it sorts before CreatedDate because 'U' comes before 'd'.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class PricingProcDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string CreateUserName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string PricingProcCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
