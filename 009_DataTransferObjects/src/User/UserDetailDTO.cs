/*
 * Bundles a user's summary, group lists and role lists into one serializable object. Each part is
 * null until a caller fills it.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserDetailDTO
    {
        [DataMember]
        public UserGroupsDTO UserGroups { get; set; }

        [DataMember]
        public UserRolesDTO UserRoles { get; set; }

        [DataMember]
        public UserSummaryDTO UserSummary { get; set; }
    }
}
