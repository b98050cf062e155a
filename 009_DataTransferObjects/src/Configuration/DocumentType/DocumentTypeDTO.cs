/*
 * Pairs an integer document type code and a language code with a name string, all serialized as
 * data-contract members.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType
{
    [DataContract]
	public class DocumentTypeDTO
    {
        [DataMember]
        public int DocTypeCode { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string DocTypeName { get; set; }
    }
}
