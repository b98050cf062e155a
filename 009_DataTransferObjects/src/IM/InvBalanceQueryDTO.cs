/*
 * Carries one row of an inventory balance query result, flattening an entity, a standard item, a
 * storage area, a unit, brand, category, product line, catalog group, item family and item
 * attributes into a single object. A caller therefore needs no further lookups to display the row.
 * It holds no logic, and every value is read back exactly as it was set. [DataContract] puts only
 * the [DataMember] properties into the wire contract, under their property names, so renaming a
 * property changes what clients receive.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IM
{
    [DataContract]
    [Serializable]
    public class InvBalanceQueryDTO
    {
        [DataMember]
        public int InvBalanceID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string EntityCode { get; set; }

        [DataMember]
        public string EntityShortName { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string StdItemCode { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public int StorageAreaID { get; set; }

        [DataMember]
        public string StorageAreaCode { get; set; }

        [DataMember]
        public string StorageAreaName { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public string UMName { get; set; }

        /// <summary>
        /// BalanceQty is a non-nullable decimal and reads 0 when not set. TotalOccupiedQty below is
        /// nullable, so a missing occupied figure stays distinct from zero.
        /// </summary>
        [DataMember]
        public decimal BalanceQty { get; set; }

        [DataMember]
        public decimal? TotalOccupiedQty { get; set; }

        /// <summary>
        /// From here down, the ID properties are nullable ints, so a row may lack a brand,
        /// category, product line, catalog group, family or item. Their matching strings default to
        /// null, and nothing here keeps an ID and its names in step.
        /// </summary>
        [DataMember]
        public int? BrandID { get; set; }

        [DataMember]
        public string BrandCode { get; set; }

        [DataMember]
        public string BrandName { get; set; }

        [DataMember]
        public int? ListingYear { get; set; }

        [DataMember]
        public int? CategoryID { get; set; }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public int? ProdLineID { get; set; }

        [DataMember]
        public string ProdLineName { get; set; }

        [DataMember]
        public int? CatalogGroupID { get; set; }

        [DataMember]
        public string CatalogGroupName { get; set; }

        [DataMember]
        public int? ItemFamilyID { get; set; }

        [DataMember]
        public string ItemFamilyName { get; set; }

        [DataMember]
        public string FamilyCode { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemBarCode { get; set; }

        [DataMember]
        public int? ItemType { get; set; }

        [DataMember]
        public string ColorCode { get; set; }

        [DataMember]
        public string ColorName { get; set; }

        [DataMember]
        public string SizeCode { get; set; }
    }
}
