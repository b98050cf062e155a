/*
 * Carries the selected and unselected PrivilegeSimpleDTO lists in one serializable object. Both
 * lists stay null until a caller sets them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.UPM
{
    [DataContract]
    [Serializable]
    public class RolePrivilegeDTO
    {
        [DataMember]
        public List<PrivilegeSimpleDTO> SelectedPris { get; set; }

        [DataMember]
        public List<PrivilegeSimpleDTO> UnselectedPris { get; set; }
    }
}
