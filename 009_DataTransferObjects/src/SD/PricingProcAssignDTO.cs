/*
 * Pairs a PricingProcID with an OwnerEntityID, BPGroupID and OrderTypeID, plus an optional
 * SalesEntityID and audit fields. Every key except SalesEntityID is a plain int, so an unset key
 * reads 0, and a receiver cannot tell that apart from a real 0 ID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class PricingProcAssignDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BPGroupID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int OrderTypeID { get; set; }

        [DataMember]
        public int OwnerEntityID { get; set; }

        [DataMember]
        public int PricingProcID { get; set; }

        [DataMember]
        public int? SalesEntityID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
