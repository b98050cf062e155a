/*
 * Address attached to a DN document through DNID, with two address lines, name, recipient, city,
 * region, country, port and zip codes, a role type, an OriginalAddressID and audit fields. Each
 * member serializes under its property name, and unset strings arrive as null.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class DNAddressDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string AddressLine1 { get; set; }

        [DataMember]
        public string AddressLine2 { get; set; }

        [DataMember]
        public string AddressName { get; set; }

        /// <summary>
        /// A plain int; nothing in this type limits how many addresses share a DNID or a role.
        /// </summary>
        [DataMember]
        public int AddressRoleType { get; set; }

        [DataMember]
        public string CityCode { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int DNID { get; set; }

        /// <summary>
        /// A plain int, so an unset value reads 0 rather than null.
        /// </summary>
        [DataMember]
        public int OriginalAddressID { get; set; }

        [DataMember]
        public string PortCode { get; set; }

        [DataMember]
        public string Recipient { get; set; }

        [DataMember]
        public string RegionCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string ZipCode { get; set; }
    }
}
