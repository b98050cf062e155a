/*
 * An integer code with a language code and a description string, serialized as three data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode
{
    [DataContract]
	public class GlobalPCCodeDTO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
