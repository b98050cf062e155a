/*
 * Describes one column of a table, linked to its parent by ZENSANIATableID and derived from
 * DataTransferObjectBase<int>, with no logic of its own.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ZENSANIATableColumnDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// ColumnLength is a double rather than an int, so the type admits fractional lengths.
        /// </summary>
        [DataMember]
        public double ColumnLength { get; set; }

        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public string ColumnType { get; set; }

        [DataMember]
        public string IsNullable { get; set; }

        [DataMember]
        public string IsPK { get; set; }

        [DataMember]
        public int ZENSANIATableID { get; set; }
    }
}
