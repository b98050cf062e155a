/*
 * Pairs the selected and unselected PrivilegeSimpleDTO lists for one user. Nothing creates the
 * lists, so either may arrive null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserPrivilegesDTO
    {
        [DataMember]
        public List<PrivilegeSimpleDTO> SelectedPrivileges { get; set; }

        [DataMember]
        public List<PrivilegeSimpleDTO> UnselectedPrivileges { get; set; }
    }
}
