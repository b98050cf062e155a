/*
 * Describes one size within a size group, with a code, name, sort position, a base flag and an
 * optional factor.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class SizeDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Factor is nullable, so a missing factor stays null instead of reading 0.
        /// </summary>
        [DataMember]
        public decimal? Factor { get; set; }

        [DataMember]
        public bool IsBase { get; set; }

        [DataMember]
        public string SizeCode { get; set; }

        [DataMember]
        public int SizeGroupID { get; set; }

        [DataMember]
        public string SizeName { get; set; }

        [DataMember]
        public int SortNo { get; set; }
    }
}
