/*
 * Flat serializable record for one location, holding its type, warehouse, dimensions, units of
 * measure, priorities and audit data. Unlike most records in this set it does not derive from
 * DataTransferObjectBase<int>; it declares its own ID and so carries no base-class members. Every
 * value is a plain auto-property, and the class sets no defaults and checks no ranges.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    [DataContract]
    [Serializable]
    public class LocationDTO
    {
        [DataMember]
        public string ATP { get; set; }

        [DataMember]
        public string CheckCode { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        /// <summary>
        /// The *Flag members are strings, not bools, so their allowed values are whatever sender
        /// and receiver agree on; nothing here restricts them.
        /// </summary>
        [DataMember]
        public string CrossDockFlag { get; set; }

        [DataMember]
        public string DistinctItemFlag { get; set; }

        [DataMember]
        public string DistinctLotNoFlag { get; set; }

        /// <summary>
        /// Height, Length, Weight and Width are nullable, so an unknown dimension stays null.
        /// Volume further down is a plain decimal and reads 0 when unset.
        /// </summary>
        [DataMember]
        public decimal? Height { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public decimal? Length { get; set; }

        /// <summary>
        /// Each measure comes with both a unit code and a unit name as independent members; nothing
        /// derives one from the other, so a sender must fill both.
        /// </summary>
        [DataMember]
        public string LengthUmCode { get; set; }

        [DataMember]
        public string LengthUmName { get; set; }

        [DataMember]
        public string LocationCode { get; set; }

        [DataMember]
        public string LocationDesc { get; set; }

        [DataMember]
        public int LocationTypeId { get; set; }

        [DataMember]
        public string LocationTypeName { get; set; }

        [DataMember]
        public string NET { get; set; }

        /// <summary>
        /// Both priorities are nullable, so an unset priority arrives as null rather than 0.
        /// </summary>
        [DataMember]
        public int? PickPriority { get; set; }

        [DataMember]
        public int? PutAwayPriority { get; set; }

        [DataMember]
        public string ShippingDockFlag { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int TakeOrder { get; set; }

        /// <summary>
        /// CreatedDate and UpdatedDate are non-nullable and hold DateTime.MinValue if never
        /// assigned.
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
        public string VolUmName { get; set; }

        [DataMember]
        public decimal Volume { get; set; }

        [DataMember]
        public int WarehouseID { get; set; }

        [DataMember]
        public decimal? Weight { get; set; }

        [DataMember]
        public string WeightUmCode { get; set; }

        [DataMember]
        public string WeightUmName { get; set; }

        [DataMember]
        public decimal? Width { get; set; }
    }
}
