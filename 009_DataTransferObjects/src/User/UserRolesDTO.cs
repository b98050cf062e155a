/*
 * Holds selected and unselected RoleSimpleDTO lists. Neither list is created here, so receivers
 * must handle null as well as empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserRolesDTO
    {
        [DataMember]
        public List<RoleSimpleDTO> SelectedRoles { get; set; }

        [DataMember]
        public List<RoleSimpleDTO> UnselectedRoles { get; set; }
    }
}
