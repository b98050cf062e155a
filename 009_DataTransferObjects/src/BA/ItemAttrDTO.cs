/*
 * Holds an item's code and name together with ten free string attribute slots, Attr1 through
 * Attr10, all serialized.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemAttrDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Attr1 { get; set; }

        /// <summary>
        /// Members sort ordinally, so Attr10 comes between Attr1 and Attr2, and
        /// DataContractSerializer writes unordered members in that same order on the wire.
        /// </summary>
        [DataMember]
        public string Attr10 { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        [DataMember]
        public string Attr3 { get; set; }

        [DataMember]
        public string Attr4 { get; set; }

        [DataMember]
        public string Attr5 { get; set; }

        [DataMember]
        public string Attr6 { get; set; }

        [DataMember]
        public string Attr7 { get; set; }

        [DataMember]
        public string Attr8 { get; set; }

        [DataMember]
        public string Attr9 { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemName { get; set; }
    }
}
