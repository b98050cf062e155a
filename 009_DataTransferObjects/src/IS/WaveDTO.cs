/*
 * Describes a wave by its code, name and description, scoped by BrandID and BGID. Both are
 * non-nullable, so an unset scope is sent as 0.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class WaveDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public int BrandID { get; set; }

        [DataMember]
        public string WaveCode { get; set; }

        [DataMember]
        public string WaveDesc { get; set; }

        [DataMember]
        public string WaveName { get; set; }
    }
}
