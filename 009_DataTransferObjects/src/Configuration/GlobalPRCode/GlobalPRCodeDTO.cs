/*
 * Same members as GlobalPCCodeDTO: an integer code, a language code and a description, all
 * serialized.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode
{
    [DataContract]
	public class GlobalPRCodeDTO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
