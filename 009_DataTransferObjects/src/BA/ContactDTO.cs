/*
 * Data contract for a contact person, with personal details, phone numbers, role type, status and
 * audit fields. The class also serves as its own equality comparer, matching contacts by Id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ContactDTO : DataTransferObjectBase<int>, IEqualityComparer<ContactDTO>
    {
        /// <summary>
        /// Birthday is the only nullable member, so a missing birthday arrives as null rather than
        /// as a default date.
        /// </summary>
        [DataMember]
        public DateTime? Birthday { get; set; }

        [DataMember]
        public string ContactCode { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public int ContactRoleType { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string EMail { get; set; }

        /// <summary>
        /// EmployeeID, EntityID and UserID are non-nullable ints, so an absent link arrives as 0.
        /// </summary>
        [DataMember]
        public int EmployeeID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int Gender { get; set; }

        [DataMember]
        public string HomePhone { get; set; }

        [DataMember]
        public string Mobile { get; set; }

        [DataMember]
        public string OfficePhone { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public int UserID { get; set; }

        /// <summary>
        /// Any instance can act as the comparer, for example for Distinct or Union over contact
        /// lists. Neither x nor y may be null.
        /// </summary>
        public bool Equals(ContactDTO x, ContactDTO y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(ContactDTO obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
