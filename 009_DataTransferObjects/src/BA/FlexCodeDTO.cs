/*
 * Holds a flexible code definition tied to an entity, a document type and a field, with comments,
 * a separator, an automation flag, and creation and update audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so when unset it is DateTime.MinValue, and that is the value
        /// that gets serialized.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string DocTypeName { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string IsAutomation { get; set; }

        /// <summary>
        /// A string, so an empty or multi-character separator can be represented.
        /// </summary>
        [DataMember]
        public string Separator { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
