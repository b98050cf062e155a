/*
 * Describes a dictionary type by name and system flag; unlike the int-based DTOs beside it, it
 * closes the framework base over string.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class DictionaryTypeDTO : DataTransferObjectBase<string>
    {
        [DataMember]
        public string DictionaryTypeName { get; set; }

        [DataMember]
        public string IsSystem { get; set; }
    }
}
