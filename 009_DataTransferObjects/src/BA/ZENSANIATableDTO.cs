/*
 * Minimal data contract record whose only own member is the table name; it derives from
 * DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ZENSANIATableDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string TableName { get; set; }
    }
}
