/*
 * Data contract for one attribute setting. DataContractSerializer serializes its four DataMember
 * properties, and [Serializable] also allows field-based serializers.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class AttrSettingDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string AttrDisplayName { get; set; }

        [DataMember]
        public int AttrNo { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int ValueType { get; set; }
    }
}
