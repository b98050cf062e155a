/*
 * Holds one item family's code, name and description as a serialized contract of plain strings.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemFamilyDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string FamilyCode { get; set; }

        [DataMember]
        public string FamilyDesc { get; set; }

        [DataMember]
        public string FamilyName { get; set; }
    }
}
