/*
 * Resource record on DataTransferObjectBase<int>, with a code, name, description, numeric type and
 * URI. It links to a non-nullable PrivilegeID and an optional parent resource.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ResourceDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int? ParentResourceID { get; set; }

        [DataMember]
        public int PrivilegeID { get; set; }

        [DataMember]
        public string ResourceCode { get; set; }

        [DataMember]
        public string ResourceDesc { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public int ResourceType { get; set; }

        /// <summary>
        /// A plain string; it is not parsed or checked as a Uri here.
        /// </summary>
        [DataMember]
        public string URI { get; set; }
    }
}
