/*
 * Describes one care symbol by code, name, description and a URL string. The URL property is
 * serialized under exactly the name SumbolUrl, so clients must match that spelling.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class CareSymbolDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string SumbolUrl { get; set; }

        [DataMember]
        public string SymbolCode { get; set; }

        [DataMember]
        public string SymbolDesc { get; set; }

        [DataMember]
        public string SymbolName { get; set; }
    }
}
