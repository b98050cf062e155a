/*
 * Task record on DataTransferObjectBase<int>. It holds a code, name, description, status, a
 * numeric type with its name, a document type code, and an optional parent ID plus the parent's
 * name.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class StdTaskDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int DocumentTypeCode { get; set; }

        /// <summary>
        /// A string flag; nothing here checks it against whether any other task names this one as
        /// its parent.
        /// </summary>
        [DataMember]
        public string IsBottom { get; set; }

        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// Nullable, so a task can have no parent. ParentName is filled separately and is not
        /// derived from this ID.
        /// </summary>
        [DataMember]
        public int? ParentTaskID { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string TaskCode { get; set; }

        [DataMember]
        public string TaskDesc { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public int TaskType { get; set; }

        [DataMember]
        public string TaskTypeName { get; set; }
    }
}
