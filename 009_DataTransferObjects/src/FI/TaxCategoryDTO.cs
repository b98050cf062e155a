/*
 * Carries one tax category under the group given by BGID: its code, name, description, rate, an
 * included-in-price flag and audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class TaxCategoryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// This is a string flag, not a bool, so any text is accepted.
        /// </summary>
        [DataMember]
        public string IsIncludedInPrice { get; set; }

        [DataMember]
        public string TaxCategoryCode { get; set; }

        [DataMember]
        public string TaxCategoryDesc { get; set; }

        [DataMember]
        public string TaxCategoryName { get; set; }

        /// <summary>
        /// TaxRate is a decimal with no range check, so the class accepts any value, negative ones
        /// included.
        /// </summary>
        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
