using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Web
{
    [DataContract]
    [Serializable]
    public class SelectItemDTO
    {
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr1Name { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        [DataMember]
        public string Attr2Name { get; set; }
    }
}
