/*
 * Data contract for an address of a contact. It carries the contact and entity ids, the address
 * code and name, two address lines, the recipient, and country, region, city, port and zip codes.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ContactAddressDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string AddressCode { get; set; }

        [DataMember]
        public string AddressLine1 { get; set; }

        [DataMember]
        public string AddressLine2 { get; set; }

        [DataMember]
        public string AddressName { get; set; }

        [DataMember]
        public string CityCode { get; set; }

        /// <summary>
        /// ContactID and EntityID are non-nullable, so an unset link arrives as 0 rather than null.
        /// </summary>
        [DataMember]
        public int ContactID { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string PortCode { get; set; }

        [DataMember]
        public string Recipient { get; set; }

        [DataMember]
        public string RegionCode { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string ZipCode { get; set; }
    }
}
