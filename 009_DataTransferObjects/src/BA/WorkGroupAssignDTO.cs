/*
 * Plain serializable record pairing a work group ID with an integer group code and comment text
 * that may be null; it carries no logic.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WorkGroupAssignDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int GroupCode { get; set; }

        [DataMember]
        public int WorkGroupID { get; set; }
    }
}
