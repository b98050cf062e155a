/*
 * Data contract for a brand, with code, texts, status, audit dates and users, and four spare text
 * slots.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BrandDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// A plain integer key that matches the BGID column read by the mapping's BGEntity
        /// associations.
        /// </summary>
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string BrandCode { get; set; }

        [DataMember]
        public string BrandDesc { get; set; }

        [DataMember]
        public string BrandName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// UDF1 to UDF4 are free strings that the contract places no rule on.
        /// </summary>
        [DataMember]
        public string UDF1 { get; set; }

        [DataMember]
        public string UDF2 { get; set; }

        [DataMember]
        public string UDF3 { get; set; }

        [DataMember]
        public string UDF4 { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
