/*
 * Pairs a language code string with description text for the table given by ZENSANIATableID; it
 * has no logic.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ZENSANIATableLnDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public int ZENSANIATableID { get; set; }
    }
}
