/*
 * Carries one address that belongs to an entity: free-text lines, city, region and country as
 * code-plus-name pairs, zip and port codes, a recipient, a prebuilt display string, and role,
 * primary and status markers.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class EntityAddressDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string AddressCode { get; set; }

        [DataMember]
        public string AddressLine1 { get; set; }

        [DataMember]
        public string AddressLine2 { get; set; }

        [DataMember]
        public string AddressName { get; set; }

        /// <summary>
        /// The role type is a raw int; the contract does not validate its values.
        /// </summary>
        [DataMember]
        public int AddressRoleType { get; set; }

        [DataMember]
        public string CityCode { get; set; }

        [DataMember]
        public string CityName { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string CountryName { get; set; }

        /// <summary>
        /// Stored rather than computed from the other members, so editing AddressLine1 or CityName
        /// does not update it.
        /// </summary>
        [DataMember]
        public string DisplayAddressStr { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// A string flag, whereas ItemVendorDTO models its IsPrimary as a bool.
        /// </summary>
        [DataMember]
        public string IsPrimary { get; set; }

        [DataMember]
        public string PortCode { get; set; }

        [DataMember]
        public string Recipient { get; set; }

        [DataMember]
        public string RegionCode { get; set; }

        [DataMember]
        public string RegionName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string ZipCode { get; set; }
    }
}
