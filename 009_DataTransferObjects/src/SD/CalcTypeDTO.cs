/*
 * Master record for a calculation type: code, name, description, BGID, integer value source and
 * value type, IsNegative and IsSystem string flags, status and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class CalcTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string CalcTypeCode { get; set; }

        [DataMember]
        public string CalcTypeDesc { get; set; }

        [DataMember]
        public string CalcTypeName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// IsNegative and IsSystem are strings, not bools, so their values are whatever the filling
        /// code writes.
        /// </summary>
        [DataMember]
        public string IsNegative { get; set; }

        [DataMember]
        public string IsSystem { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        /// <summary>
        /// ValueSource and ValueType are raw ints with no enumeration here.
        /// </summary>
        [DataMember]
        public int ValueSource { get; set; }

        [DataMember]
        public int ValueType { get; set; }
    }
}
