/*
 * Flat record of an item quantity at a storage area, location and lot, pointing to a referenced
 * document line through RefType, RefID and RefDetailID.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvAssoringDTO
    {
        [DataMember]
        public int BA_StorageAreaID { get; set; }

        /// <summary>
        /// ID is declared here because the class has no base class; it and the Ref IDs are plain
        /// ints that default to 0.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string LotNo { get; set; }

        [DataMember]
        public decimal Qty { get; set; }

        [DataMember]
        public int RefDetailID { get; set; }

        [DataMember]
        public int RefID { get; set; }

        [DataMember]
        public string RefType { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
