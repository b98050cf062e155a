/*
 * Flattened, standalone view of a storage area. Next to its audit IDs and status number it carries
 * the user names and status text, and it declares its own ID instead of deriving from
 * DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    [DataContract]
    [Serializable]
    public class StorageAreaSummaryDTO
    {
        [DataMember]
        public string ATP { get; set; }

        [DataMember]
        public int BgID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        /// <summary>
        /// StorageAreaDTO has DemandGroupCode where this record has DemandGroup, so copying between
        /// the two needs an explicit assignment.
        /// </summary>
        [DataMember]
        public string DemandGroup { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// IsSystem, ATP and Net are strings, so any text passes; nothing here maps them to bools.
        /// </summary>
        [DataMember]
        public string IsSystem { get; set; }

        [DataMember]
        public string Net { get; set; }

        /// <summary>
        /// Status holds the raw number and StatusName a text for it. The two are set independently
        /// and nothing checks that they match.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StatusName { get; set; }

        [DataMember]
        public string StorageAreaCode { get; set; }

        [DataMember]
        public string StorageAreaName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UpdatedUserName { get; set; }

        [DataMember]
        public int WarehouseID { get; set; }
    }
}
