/*
 * Carries one entity's ATP policy: a quantity level, one string flag for each of Adjustment,
 * Intransit, OnHand, PO, SO, TransferOut and WIP, and audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class ATPPolicyDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Each of the seven flags is a string, so the type does not limit it to two values; WIP,
        /// declared last, is one of them.
        /// </summary>
        [DataMember]
        public string Adjustment { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string Intransit { get; set; }

        [DataMember]
        public string OnHand { get; set; }

        [DataMember]
        public string PO { get; set; }

        [DataMember]
        public int QuantityLevel { get; set; }

        [DataMember]
        public string SO { get; set; }

        [DataMember]
        public string TransferOut { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string WIP { get; set; }
    }
}
