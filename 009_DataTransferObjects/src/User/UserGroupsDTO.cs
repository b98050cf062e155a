/*
 * Holds selected and unselected GroupSimpleDTO lists. Neither list is created here, so a receiver
 * must handle null as well as empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.ZENSANIA.DataTransferObjects.Group;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserGroupsDTO
    {
        [DataMember]
        public List<GroupSimpleDTO> SelectedGroups { get; set; }

        [DataMember]
        public List<GroupSimpleDTO> UnselectedGroups { get; set; }
    }
}
