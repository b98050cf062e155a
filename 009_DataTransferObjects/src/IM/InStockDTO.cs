/*
 * Small result record of a storage area's ID and name with a decimal quantity; it has no base
 * class and no logic.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InStockDTO
    {
        [DataMember]
        public int StorageAreaID { get; set; }
        [DataMember]
        public string StorageAreaName { get; set; }
        [DataMember]
        public decimal Qty { get; set; }
    }
}
