/*
 * Describes a theme by its code, name and description, scoped by BrandID and BGID. Both are
 * non-nullable ints that read 0 until they are set.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class ThemeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public int BrandID { get; set; }

        [DataMember]
        public string ThemeCode { get; set; }

        [DataMember]
        public string ThemeDesc { get; set; }

        [DataMember]
        public string ThemeName { get; set; }
    }
}
