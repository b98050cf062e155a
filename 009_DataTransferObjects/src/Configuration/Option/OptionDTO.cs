/*
 * Describes one option by type and name strings, an integer level and value type, a description,
 * and its value held as a string.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Option
{
    [DataContract]
	public class OptionDTO
    {
        [DataMember]
		public string OptionType { get; set; }

        [DataMember]
		public string OptionName { get; set; }

        [DataMember]
		public int OptionLevel { get; set; }

        [DataMember]
		public int OptionValueType { get; set; }

        [DataMember]
		public string Descriptions { get; set; }

        [DataMember]
		public string OptionValue { get; set; } 
    }
}
