/*
 * Flat record tying a table ID and name to description text; it has no base class and no logic.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ZENSANIATableDesDTO
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public int ZENSANIATableID { get; set; }
    }
}
