/*
 * Carries one string key and a string-to-string dictionary, both serialized as data-contract
 * members and null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application
{
    [DataContract]
	public class ApplicationDTO
    {
        [DataMember]
		public string Key { get; set; }

        [DataMember]
		public Dictionary<string, string> ApplicationValue { get; set; }  // key: {value, desc, isJSON}
    }
}
