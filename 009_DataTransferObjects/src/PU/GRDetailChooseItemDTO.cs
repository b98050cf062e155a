/*
 * Holds one line of item data: the line number, item ID, code and name, color and size as text,
 * unit code, and ordered and received quantities. The ID property is spelled ItemId, and that
 * spelling is its wire name.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class GRDetailChooseItemDTO
    {
        [DataMember]
        public int ItemId { get; set; }
        [DataMember]
        public int LineNum { get; set; }
        [DataMember]
        public string ItemCode { get; set; }
        [DataMember]
        public string ItemName { get; set; }
        [DataMember]
        public string Color { get; set; }
        [DataMember]
        public string Size { get; set; }
        [DataMember]
        public string UMCode { get; set; }
        [DataMember]
        public decimal OrderQty { get; set; }
        [DataMember]
        public decimal ReceivedQty { get; set; }
    }
}
