/*
 * Serializable record for a location type, built on DataTransferObjectBase<int>. It holds a code
 * and name, dimensions, weight and volume with their unit codes and names, a code-structure
 * string, and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    [DataContract]
    [Serializable]
    public class LocationTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        /// <summary>
        /// Here the dimensions, Weight and Volume are non-nullable decimals, unlike the nullable
        /// ones in LocationDTO. An unset value therefore serializes as 0 and cannot be told apart
        /// from a real zero.
        /// </summary>
        [DataMember]
        public decimal Height { get; set; }

        [DataMember]
        public decimal Length { get; set; }

        [DataMember]
        public string LengthUmCode { get; set; }

        [DataMember]
        public string LengthUmName { get; set; }

        /// <summary>
        /// LimitedDimension and LimitedWeight are strings rather than bools or numbers, and this
        /// class does not fix their format.
        /// </summary>
        [DataMember]
        public string LimitedDimension { get; set; }

        [DataMember]
        public string LimitedWeight { get; set; }

        /// <summary>
        /// Kept as an opaque string; no parsing or validation happens here.
        /// </summary>
        [DataMember]
        public string LocationCodeStructure { get; set; }

        [DataMember]
        public string LocationTypeCode { get; set; }

        [DataMember]
        public string LocationTypeName { get; set; }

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
        public decimal Weight { get; set; }

        [DataMember]
        public string WeightUmCode { get; set; }

        [DataMember]
        public string WeightUmName { get; set; }

        [DataMember]
        public decimal Width { get; set; }
    }
}
