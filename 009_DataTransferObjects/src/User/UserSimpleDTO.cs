/*
 * Minimal serializable user record with an integer code plus email and name strings. It is the
 * element type of the UsersDTO lists.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserSimpleDTO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
