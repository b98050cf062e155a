/*
 * Holds one dictionary value with its type code, ordering number, status and a default flag, plus
 * a list of DictionaryLnDTO items, all serialized as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class DictionaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int DicValue { get; set; }

        [DataMember]
        public string DictionaryTypeCode { get; set; }

        /// <summary>
        /// A string flag rather than a bool, so its accepted values are whatever the producer
        /// writes.
        /// </summary>
        [DataMember]
        public string IsDefault { get; set; }

        /// <summary>
        /// Declared as the interface, so whoever fills or deserializes it picks the concrete
        /// collection; it may be null when no items are sent.
        /// </summary>
        [DataMember]
        public IList<DictionaryLnDTO> Items { get; set; }

        [DataMember]
        public int SeqNumber { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
