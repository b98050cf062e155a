/*
 * Plain serializable row pairing a work group ID with a contact ID and comment text; both IDs are
 * non-nullable and default to 0.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WorkGroupDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int ContactID { get; set; }

        [DataMember]
        public int WorkGroupID { get; set; }
    }
}
