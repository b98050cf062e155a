/*
 * Links a standard item, by StdItemID, to a container ID and a numeric container type. All three
 * are non-nullable ints, so unset values read 0.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class StdItemPackageDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int ContainerID { get; set; }

        [DataMember]
        public int ContainerType { get; set; }

        [DataMember]
        public int StdItemID { get; set; }
    }
}
