/*
 * Pairs the selected and unselected UserSimpleDTO lists for one serializable exchange. Either list
 * may arrive null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UsersDTO
    {
        [DataMember]
        public List<UserSimpleDTO> SelectedUsers { get; set; }

        [DataMember]
        public List<UserSimpleDTO> UnselectedUsers { get; set; }
    }
}
