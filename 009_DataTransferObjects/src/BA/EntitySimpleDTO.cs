/*
 * A lightweight code, ID and name triple that, unlike most DTOs here, does not derive from the
 * framework base, so it serializes only these three members.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class EntitySimpleDTO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
