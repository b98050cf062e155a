/*
 * Pairs an option name with one value and its description under a language code, on
 * DataTransferObjectBase<int>. Nothing here enforces uniqueness, so one option may have many rows.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class OptionValueSourceDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string OptionName { get; set; }

        [DataMember]
        public string OptionValue { get; set; }
    }
}
