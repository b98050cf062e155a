/*
 * Describes one table column without a base class, so it inherits nothing from
 * DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ZENSANIATableAttrDTO
    {
        [DataMember]
        public double ColumnLength { get; set; }

        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public string ColumnType { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// These flags are held as strings, not bools, so any text is accepted.
        /// </summary>
        [DataMember]
        public string IsNullable { get; set; }

        [DataMember]
        public string IsPK { get; set; }
    }
}
