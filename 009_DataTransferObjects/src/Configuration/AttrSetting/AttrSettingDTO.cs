/*
 * A string key paired with a string value, both serialized as data-contract members and null until
 * set.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting
{
    [DataContract]
	public class AttrSettingDTO
    {
        [DataMember]
		public string Key { get; set; }

        [DataMember]
		public string Value { get; set; } 
    }
}
