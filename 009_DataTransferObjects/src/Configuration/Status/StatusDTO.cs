using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status
{
    /// <summary>
    /// StatusMappings is a list of pairs, not a dictionary, so repeated keys are kept.
    /// </summary>
    [DataContract]
    public class StatusDTO
    {
        [DataMember]
        public Dictionary<int, Dictionary<string, string>> StatusData { get; set; }
        // key1 - status value; key2 - Language Code, value - int + char type, and descrption

        [DataMember]
        public List<KeyValuePair<int, int>> StatusMappings { get; set; }
    }
}
