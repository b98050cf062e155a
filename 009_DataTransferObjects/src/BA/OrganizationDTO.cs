/*
 * Profile of an organisation on DataTransferObjectBase<int>. It holds codes, a corporate
 * representative, registration and tax data, contact numbers, and default payment and shipment
 * settings.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class OrganizationDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BizRegCode { get; set; }

        [DataMember]
        public string BusinessScope { get; set; }

        [DataMember]
        public string CorporateRep { get; set; }

        [DataMember]
        public int CorporationType { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string GlobalACCode { get; set; }

        [DataMember]
        public string GlobalBusinessID { get; set; }

        [DataMember]
        public string OrgCode { get; set; }

        /// <summary>
        /// PaymentMethod, ShipmentMethod and ShipmentTerm are nullable but PaymentTermID is not. An
        /// unset payment term therefore reads 0 while the others read null.
        /// </summary>
        [DataMember]
        public int? PaymentMethod { get; set; }

        [DataMember]
        public int PaymentTermID { get; set; }

        /// <summary>
        /// RegisterDate and TaxRegDate are nullable, so unknown dates stay null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? RegisterDate { get; set; }

        /// <summary>
        /// A non-nullable decimal, so an unset amount reads 0.
        /// </summary>
        [DataMember]
        public decimal RegisterFund { get; set; }

        [DataMember]
        public int? ShipmentMethod { get; set; }

        [DataMember]
        public int? ShipmentTerm { get; set; }

        [DataMember]
        public string TaxNo { get; set; }

        [DataMember]
        public DateTime? TaxRegDate { get; set; }

        [DataMember]
        public string Telephone { get; set; }

        [DataMember]
        public string Website { get; set; }
    }
}
