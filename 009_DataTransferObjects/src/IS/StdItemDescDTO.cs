/*
 * Gathers the descriptive texts of a standard item: short, detail and primary descriptions,
 * origin, warranty and special handling, plus a UDF5 string and an optional revision number. It
 * has no base class, so it carries only these properties.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemDescDTO
    {
        [DataMember]
        public string ItemDesc { get; set; }

        [DataMember]
        public string ItemDetailDesc { get; set; }

        [DataMember]
        public string ItemOriginal { get; set; }

        [DataMember]
        public string ItemPrimaryDesc { get; set; }

        [DataMember]
        public string ItemWarranty { get; set; }

        [DataMember]
        public int? Revision { get; set; }

        [DataMember]
        public string SpecialHandleDesc { get; set; }

        [DataMember]
        public string UDF5 { get; set; }
    }
}
