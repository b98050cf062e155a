/*
 * String key and string value, serialized and null until set.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size
{
    [DataContract]
	public class SizeDTO
    {
        [DataMember]
		public string Key { get; set; }

        [DataMember]
		public string Value { get; set; } 
    }
}
