/*
 * Wide master record for one standard item, on DataTransferObjectBase<int>. It covers item codes
 * and descriptions; catalogue, category, family, product-line and price-segment links; a set of
 * dates; season, wave and grade classifiers; four UDF strings; a unit code; weight; and audit
 * fields. Some links, such as BrandID, CategoryID, CatalogGroupID and ProdLineID, are plain ints
 * and read 0 when unset. Others, such as ItemFamilyID, PriceSegmentID, SizeGroupID and ThemeID,
 * are nullable. The class holds no logic, so keeping IDs consistent with their names is up to the
 * sender.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class StdItemDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ABCCode { get; set; }

        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public int BrandID { get; set; }

        [DataMember]
        public int CatalogGroupID { get; set; }

        /// <summary>
        /// CatalogGroupName and CategoryName sit beside their IDs as separate strings, and nothing
        /// keeps a name in step with its ID.
        /// </summary>
        [DataMember]
        public string CatalogGroupName { get; set; }

        [DataMember]
        public int CategoryID { get; set; }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// DecommisionDate, DesignDate, LaunchDate and ReleaseDate are all nullable, so any of them
        /// can be omitted; their relative order is not checked.
        /// </summary>
        [DataMember]
        public DateTime? DecommisionDate { get; set; }

        [DataMember]
        public DateTime? DesignDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string GBItemCode { get; set; }

        [DataMember]
        public string Grade { get; set; }

        /// <summary>
        /// A string rather than a bool, so any text is accepted.
        /// </summary>
        [DataMember]
        public string IsOnetimeMateriel { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemDesc { get; set; }

        [DataMember]
        public string ItemDetailDesc { get; set; }

        [DataMember]
        public int? ItemFamilyID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string ItemOriginal { get; set; }

        [DataMember]
        public string ItemPrimaryDesc { get; set; }

        [DataMember]
        public int ItemRoleType { get; set; }

        [DataMember]
        public string ItemSpec { get; set; }

        [DataMember]
        public string ItemSpellingCode { get; set; }

        [DataMember]
        public string ItemWarranty { get; set; }

        [DataMember]
        public DateTime? LaunchDate { get; set; }

        /// <summary>
        /// A nullable int year, not a DateTime.
        /// </summary>
        [DataMember]
        public int? ListingYear { get; set; }

        [DataMember]
        public string MaterialTypeCode { get; set; }

        [DataMember]
        public int? PackingType { get; set; }

        [DataMember]
        public int? PriceSegmentID { get; set; }

        [DataMember]
        public int ProdLineID { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }

        [DataMember]
        public int? Revision { get; set; }

        /// <summary>
        /// Unlike the string code members around it, SeasonCode is a non-nullable int, so an unset
        /// season reads 0.
        /// </summary>
        [DataMember]
        public int SeasonCode { get; set; }

        [DataMember]
        public int? SizeGroupID { get; set; }

        [DataMember]
        public string SpecialHandleDesc { get; set; }

        [DataMember]
        public int? ThemeID { get; set; }

        /// <summary>
        /// UDF1 through UDF4 are free strings, and this class fixes no meaning for them.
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
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string WaveCode { get; set; }

        /// <summary>
        /// A non-nullable decimal with no unit member of its own; UMCode is the only unit code in
        /// this record.
        /// </summary>
        [DataMember]
        public decimal Weight { get; set; }
    }
}
