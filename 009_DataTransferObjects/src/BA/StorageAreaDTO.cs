/*
 * Storage area record on DataTransferObjectBase<int>. It holds a code, name, description, level
 * code, demand group code, string flags, status and audit IDs, tied to an entity, a BGID and an
 * optional warehouse.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class StorageAreaDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ATP { get; set; }

        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string DemandGroupCode { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// IsSystem, ATP and Net are strings, not bools, and this class does not limit their
        /// values.
        /// </summary>
        [DataMember]
        public string IsSystem { get; set; }

        [DataMember]
        public string LevelCode { get; set; }

        [DataMember]
        public string Net { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StorageAreaCode { get; set; }

        [DataMember]
        public string StorageAreaDesc { get; set; }

        [DataMember]
        public string StorageAreaName { get; set; }

        /// <summary>
        /// The audit dates are non-nullable, so unset values are DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// Nullable here but a plain int in StorageAreaSummaryDTO, so code copying one into the
        /// other must decide what a null warehouse becomes.
        /// </summary>
        [DataMember]
        public int? WarehouseID { get; set; }
    }
}
