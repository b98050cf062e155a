/*
 * A string Code, a language code and a Name, plus an integer Type, serialized as data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM
{
    [DataContract]
	public class UMDTO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Type { get; set; }
    }
}
