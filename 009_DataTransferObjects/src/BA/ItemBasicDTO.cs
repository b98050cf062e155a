/*
 * Carries the minimal identifying fields of an item (bar code, code, name and StdItemName) as a
 * smaller contract than ItemDTO.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemBasicDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ItemBarCode { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string StdItemName { get; set; }
    }
}
