/*
 * Holds one movement type in a language by its integer MMTypeCode, with a name, a short name and
 * an IOFlag string.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MovementTypeDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// A single string flag; the contract does not limit its values.
        /// </summary>
        [DataMember]
        public string IOFlag { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public string MMTypeName { get; set; }

        [DataMember]
        public string ShortName { get; set; }
    }
}
