/*
 * Holds one technique requirement line of a standard item, ordered by SortNo, with description,
 * edge, position and comment text. The position property is serialized under exactly the name
 * Posiotion.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemTechnicsReqDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string Edge { get; set; }

        [DataMember]
        public string Posiotion { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string TechnicsDesc { get; set; }
    }
}
