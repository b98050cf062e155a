/*
 * Holds one term, with a TermName and TermContent, attached to an order by OrderID. OriginalTermID
 * is a plain int that reads 0 when not set.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderTermDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int OrderID { get; set; }

        [DataMember]
        public int OriginalTermID { get; set; }

        [DataMember]
        public string TermContent { get; set; }

        [DataMember]
        public string TermName { get; set; }
    }
}
