/*
 * Serializable entry combining an integer key, type and sequence number, a default flag and a
 * string dictionary keyed as its comment describes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary
{
    [DataContract]
	public class DictionaryDTO
    {
        [DataMember]
		public int Key { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [DataMember]
        public int Type { get; set; }

        /// <summary>
        /// The int and bool members read 0 or false when no value is sent.
        /// </summary>
        [DataMember]
        public int SeqNumber { get; set; }

        [DataMember]
		public Dictionary<string, string> DicValue { get; set; }  // key: language code, value: Value
    }
}
