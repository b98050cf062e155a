/*
 * Describes one color by its code, name and description, plus an integer color series code that
 * defaults to 0 when unset.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class ColorDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ColorCode { get; set; }

        [DataMember]
        public string ColorDesc { get; set; }

        [DataMember]
        public string ColorName { get; set; }

        [DataMember]
        public int ColorSeriesCode { get; set; }
    }
}
