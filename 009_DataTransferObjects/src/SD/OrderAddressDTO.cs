/*
 * Holds one address attached to an order by OrderID, with both a code and a name for the city,
 * region and country, plus recipient, port and zip fields. AddressRoleType is a bare int, so the
 * contract itself does not limit its values.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderAddressDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string AddressLine1 { get; set; }

        [DataMember]
        public string AddressLine2 { get; set; }

        [DataMember]
        public string AddressName { get; set; }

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

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int OrderID { get; set; }

        /// <summary>
        /// OriginalAddressID is a plain int, so an address with no original reads 0. The comparable
        /// DNContactDTO.OriginalContactID is nullable and reads null instead.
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
        public string RegionName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// Version is carried as a string, and nothing in this class compares or increments it.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string ZipCode { get; set; }
    }
}
