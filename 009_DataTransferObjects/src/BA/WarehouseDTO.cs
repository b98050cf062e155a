/*
 * Warehouse record on DataTransferObjectBase<int>. It holds a code, name, description, level code,
 * address and entity links, status, admin type, average humidity and temperature, and optional
 * dimensions with two unit codes. Unlike WareHouseSummaryDTO it carries no display names or audit
 * fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WarehouseDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// A non-nullable int, so a warehouse sent without an address carries 0.
        /// </summary>
        [DataMember]
        public int AddressID { get; set; }

        [DataMember]
        public decimal? AvgHumidity { get; set; }

        [DataMember]
        public decimal? AvgTemperature { get; set; }

        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// The dimensions and Volume are nullable. UMCode1 and UMCode2 are separate strings, and
        /// this class does not fix which measure each one applies to.
        /// </summary>
        [DataMember]
        public decimal? Height { get; set; }

        [DataMember]
        public decimal? Length { get; set; }

        [DataMember]
        public string LevelCode { get; set; }

        [DataMember]
        public int LocationAdminType { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string UMCode1 { get; set; }

        [DataMember]
        public string UMCode2 { get; set; }

        [DataMember]
        public decimal? Volume { get; set; }

        [DataMember]
        public string WarehouseCode { get; set; }

        [DataMember]
        public string WarehouseDesc { get; set; }

        [DataMember]
        public string WarehouseName { get; set; }

        [DataMember]
        public decimal? Width { get; set; }
    }
}
