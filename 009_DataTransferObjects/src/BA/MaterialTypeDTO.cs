/*
 * Holds one material type's code, name and description in a language, with an item role, an
 * inventory attribute type, and string lot and serial control flags.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MaterialTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int InvAttrType { get; set; }

        /// <summary>
        /// A string flag, like those in ItemWarehouseDataDTO, rather than the bool used in ItemDTO.
        /// </summary>
        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public string IsSerialControl { get; set; }

        [DataMember]
        public int ItemRoleType { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string MaterialTypeCode { get; set; }

        [DataMember]
        public string MaterialTypeDesc { get; set; }

        [DataMember]
        public string MaterialTypeName { get; set; }
    }
}
