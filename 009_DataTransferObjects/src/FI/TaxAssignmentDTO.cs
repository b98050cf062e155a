/*
 * Links a tax category to an item tax group, and optionally to a BP tax group, under one legal
 * entity. It carries each code with its display name and adds audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class TaxAssignmentDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Only the BP group code is nullable; ItemTaxGroupCode and TaxCategoryID are plain ints
        /// that read 0 when unset.
        /// </summary>
        [DataMember]
        public int? BPTaxGroupCode { get; set; }

        [DataMember]
        public string BPTaxGroupName { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int ItemTaxGroupCode { get; set; }

        [DataMember]
        public string ItemTaxGroupName { get; set; }

        [DataMember]
        public int LegalEntityID { get; set; }

        [DataMember]
        public string TaxCategoryCode { get; set; }

        [DataMember]
        public int TaxCategoryID { get; set; }

        [DataMember]
        public string TaxCategoryName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
