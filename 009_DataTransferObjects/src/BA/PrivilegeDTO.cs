/*
 * Privilege record on DataTransferObjectBase<int>, with a code, a name, a numeric type and an
 * optional parent privilege ID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class PrivilegeDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nullable, so a privilege may have no parent; nothing here detects cycles.
        /// </summary>
        [DataMember]
        public int? ParentPrivID { get; set; }

        [DataMember]
        public string PrivilegeCode { get; set; }

        [DataMember]
        public string PrivilegeName { get; set; }

        [DataMember]
        public int PrivilegeType { get; set; }
    }
}
