/*
 * Same shape as the other key/value contracts here: two serialized string members, null until set.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color
{
    [DataContract]
	public class ColorDTO
    {
        [DataMember]
		public string Key { get; set; }

        [DataMember]
		public string Value { get; set; } 
    }
}
