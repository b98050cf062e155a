/*
 * An integer MMTypeCode with a language code and an MMTypeName string, serialized as data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType
{
    [DataContract]
	public class MovementTypeDTO
    {
        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string MMTypeName { get; set; }
    }
}
