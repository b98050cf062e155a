/*
 * Role record on DataTransferObjectBase<int>, with a code, name, description, status and owning
 * entity ID. It carries UpdatedDate but no created-date or user audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class RoleDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string RoleCode { get; set; }

        [DataMember]
        public string RoleDesc { get; set; }

        [DataMember]
        public string RoleName { get; set; }

        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime UpdatedDate { get; set; }
    }
}
