/*
 * Describes one option on DataTransferObjectBase<int>. It holds a name, type, level, current and
 * default values, description, IsRequired and RW strings, an owning entity ID, and audit IDs and
 * dates.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class OptionDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// DefaultValue and OptionValue are strings whatever OptionValueType holds, so converting
        /// them to another type is left to the caller.
        /// </summary>
        [DataMember]
        public string DefaultValue { get; set; }

        [DataMember]
        public string Descriptions { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// IsRequired is a string, not a bool, so any text is accepted.
        /// </summary>
        [DataMember]
        public string IsRequired { get; set; }

        [DataMember]
        public int OptionLevel { get; set; }

        [DataMember]
        public string OptionName { get; set; }

        [DataMember]
        public string OptionType { get; set; }

        [DataMember]
        public string OptionValue { get; set; }

        [DataMember]
        public int OptionValueType { get; set; }

        [DataMember]
        public string RW { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
