/*
 * Summary view of a warehouse on DataTransferObjectBase<int>. It adds display names for the
 * address, status and created and updated users to the IDs and numbers it carries.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    [DataContract]
    [Serializable]
    public class WareHouseSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AddressID { get; set; }

        [DataMember]
        public string AddressName { get; set; }

        /// <summary>
        /// The averages are nullable, so a missing value stays null rather than 0.
        /// </summary>
        [DataMember]
        public decimal? AvgHumidity { get; set; }

        [DataMember]
        public decimal? AvgTemperature { get; set; }

        [DataMember]
        public int BgID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Height, Length, Volume and Width are all nullable. LengthUmCode and VolUmCode are
        /// separate strings, and no conversion between units happens here.
        /// </summary>
        [DataMember]
        public decimal? Height { get; set; }

        [DataMember]
        public decimal? Length { get; set; }

        [DataMember]
        public string LengthUmCode { get; set; }

        /// <summary>
        /// A plain int; this class does not define which values it may take.
        /// </summary>
        [DataMember]
        public int LocationAdminType { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StatusName { get; set; }

        /// <summary>
        /// The audit dates are non-nullable and read DateTime.MinValue if never assigned.
        /// </summary>
        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UpdatedUserName { get; set; }

        [DataMember]
        public string VolUmCode { get; set; }

        [DataMember]
        public decimal? Volume { get; set; }

        [DataMember]
        public string WarehouseCode { get; set; }

        [DataMember]
        public string WarehouseName { get; set; }

        [DataMember]
        public decimal? Width { get; set; }
    }
}
