/*
 * Holds extra attributes of a standard item: a grade, an optional season code, a wave code and
 * seven free-form UDF strings. None of the strings is validated here, and SeasonCode is the only
 * nullable property.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemAdditionalDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Grade { get; set; }

        [DataMember]
        public int? SeasonCode { get; set; }

        [DataMember]
        public string UDF1 { get; set; }

        [DataMember]
        public string UDF2 { get; set; }

        [DataMember]
        public string UDF3 { get; set; }

        [DataMember]
        public string UDF4 { get; set; }

        [DataMember]
        public string UDF5 { get; set; }

        [DataMember]
        public string UDF51 { get; set; }

        [DataMember]
        public string UDF60 { get; set; }

        [DataMember]
        public string WaveCode { get; set; }
    }
}
