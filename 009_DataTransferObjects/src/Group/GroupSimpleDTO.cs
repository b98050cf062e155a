/*
 * Minimal pair of an integer code and a name, with no base class and no logic.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Group
{
    [DataContract]
    [Serializable]
    public class GroupSimpleDTO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
