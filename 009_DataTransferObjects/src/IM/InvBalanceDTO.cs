/*
 * Holds an item's balance in one storage area for one entity as in, out and balance quantities,
 * plus a comment.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvBalanceDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// BalanceQty is stored, not computed: with 10 in and 4 out, nothing here makes it 6.
        /// </summary>
        [DataMember]
        public decimal BalanceQty { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public decimal InQty { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public decimal OutQty { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }
    }
}
