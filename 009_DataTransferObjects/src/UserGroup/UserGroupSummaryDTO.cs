/*
 * Serializable summary of a user group: name, description, entity, status and created/updated
 * audit data. Each audit side is carried both as a user id and as a user name.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup
{
    [DataContract]
    [Serializable]
    public class UserGroupSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Spelled CreatedUserID, not CreatedUserId as in UserSummaryDTO. The data-member name
        /// follows the property name, so the two contracts differ here.
        /// </summary>
        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public int EntityId { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UpdatedUserName { get; set; }

        [DataMember]
        public string UserGroupDesc { get; set; }

        [DataMember]
        public string UserGroupName { get; set; }
    }
}
