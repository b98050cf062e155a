/*
 * Holds one currency's code and name in a given language, plus a Version string, as a serialized
 * contract.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class GlobalCurrencyCodeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string CurrencyName { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        /// <summary>
        /// A string, so any comparison between versions is textual unless the consumer parses it.
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }
}
