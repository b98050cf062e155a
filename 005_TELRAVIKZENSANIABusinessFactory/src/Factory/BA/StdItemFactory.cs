/*
 * Maps standard items between the data-access business object and its transfer object, in both
 * directions. Domain-to-DTO copies the scalar fields and reduces each referenced object (brand,
 * catalog group, category, the two entities, product line and the optional ones) to its Id. A
 * completion hook then adds names and extra attributes. DTO-to-domain starts from a new object
 * when the DTO Id is 0, or from the stored item otherwise. It copies the editable fields back and
 * re-fetches every referenced object by Id through its manager. The list overload converts each
 * item in turn and keeps the source's total record count for paging.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class StdItemFactory
    {
        /// <summary>
        /// Runs as the last step of the domain-to-DTO path, after the flat copy, to fill values
        /// that need navigation through related objects.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(StdItem domain, StdItemDTO dto)
        {
            dto.CatalogGroupName = domain.CatalogGroup.CatalogGroupName;
            // The extra attributes are copied only when an additional record exists and has a
            // nonzero Id; otherwise WaveCode, Grade and SeasonCode keep their DTO defaults.
            if (domain.StdItemAdditional != null && domain.StdItemAdditional.Id != 0)
            {
                dto.WaveCode = domain.StdItemAdditional.WaveCode;
                dto.Grade = domain.StdItemAdditional.Grade;
                dto.SeasonCode = domain.StdItemAdditional.SeasonCode.Value;
            }
        }

        /// <summary>
        /// Completion hook for the DTO-to-domain path; its body is empty, so the conversion ends
        /// once the references are re-fetched.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(StdItemDTO dto, StdItem domain)
        {
        }

        /// <summary>
        /// Convert from StdItem to StdItemDTO
        /// </summary>
        /// <param name="domain"></param>
        public static StdItemDTO ConvertDomainToDTO(StdItem domain)
        {
            // A null domain gives null rather than an empty DTO, so callers must check the result.
            if (domain == null)
                return null;
            StdItemDTO dto = new StdItemDTO();
            // The overload that fills an existing DTO does all the copying, so both entry points
            // produce the same fields.
            ConvertDomainToDTO(domain, dto);
            return dto;
        }


        /// <summary>
        /// Convert from StdItem to StdItemDTO
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDomainToDTO(StdItem domain, StdItemDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new StdItemDTO();
            // Id is copied here, but the reverse mapping never writes it back; it picks its target
            // object by Id instead.
            dto.Id = domain.Id;
            dto.ItemCode = domain.ItemCode;
            dto.ItemName = domain.ItemName;
            dto.ItemSpec = domain.ItemSpec;
            dto.ItemDesc = domain.ItemDesc;
            dto.ItemPrimaryDesc = domain.ItemPrimaryDesc;
            dto.ItemDetailDesc = domain.ItemDetailDesc;
            dto.ItemWarranty = domain.ItemWarranty;
            dto.SpecialHandleDesc = domain.SpecialHandleDesc;
            dto.ItemOriginal = domain.ItemOriginal;
            dto.GBItemCode = domain.GBItemCode;
            dto.ListingYear = domain.ListingYear;
            dto.DesignDate = domain.DesignDate;
            dto.ReleaseDate = domain.ReleaseDate;
            dto.LaunchDate = domain.LaunchDate;
            dto.DecommisionDate = domain.DecommisionDate;
            dto.Comments = domain.Comments;
            dto.UMCode = domain.UMCode;
            dto.MaterialTypeCode = domain.MaterialTypeCode;
            dto.Weight = domain.Weight;
            dto.IsOnetimeMateriel = domain.IsOnetimeMateriel;
            dto.ItemRoleType = domain.ItemRoleType;
            dto.ABCCode = domain.ABCCode;
            dto.ItemSpellingCode = domain.ItemSpellingCode;
            dto.PackingType = domain.PackingType;
            dto.Revision = domain.Revision;
            // Audit users are reduced to their Ids; the reverse mapping sets neither the users nor
            // the dates, so they stay as loaded.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;

            // Required references are read with a direct .Id access, while the optional ones below
            // are null-checked and map to a null int?.
            dto.BrandID = domain.Brand.Id;
            dto.CatalogGroupID = domain.CatalogGroup.Id;
            dto.CategoryID = domain.Category.Id;
            dto.BGID = domain.BGEntity.Id;
            dto.EntityID = domain.Entity.Id;
            // For example, an item with no family gives ItemFamilyID null, not 0.
            dto.ItemFamilyID = domain.ItemFamily == null ? (int?)null : domain.ItemFamily.Id;
            dto.PriceSegmentID = domain.PriceSegment == null ? (int?)null : domain.PriceSegment.Id;
            dto.ProdLineID = domain.ProductLine.Id;
            dto.SizeGroupID = domain.SizeGroup == null ? (int?)null : domain.SizeGroup.Id;
            dto.ThemeID = domain.Theme == null ? (int?)null : domain.Theme.Id;
            // The four user-defined fields come from the additional record; WaveCode, Grade and
            // SeasonCode from the same record are set in the completion hook.
            dto.UDF1 = domain.StdItemAdditional.UDF1;
            dto.UDF2 = domain.StdItemAdditional.UDF2;
            dto.UDF3 = domain.StdItemAdditional.UDF3;
            dto.UDF4 = domain.StdItemAdditional.UDF4;
            dto.CategoryName = domain.Category.CategoryName;
            // Called last so the hook sees a DTO with every direct field already set.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Convert from StdItem to StdItemDTO
        /// </summary>
        /// <param name="lstDomain"></param>
        public static ZENSANIAList<StdItemDTO> ConvertDomainToDTO(ZENSANIAList<StdItem> lstDomain)
        {
            // ToList forces each item through the single-item overload here, so a null entry in
            // the source becomes a null entry in the result.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // TotalRecordCount is carried over from the source list, not recomputed, so paging
            // totals survive conversion; a page of 20 items out of 350 gives 20 DTOs with
            // TotalRecordCount 350.
            return new ZENSANIAList<StdItemDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert from StdItemDTO to StdItem
        /// </summary>
        /// <param name="dto"></param>
        public static StdItem ConvertDTOToDomain(StdItemDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 marks a new item, so a blank object is created; any other Id loads the stored
            // item first, so fields the DTO does not carry keep their saved values.
            StdItem domain = object.Equals(dto.Id, 0) ? new StdItem() : new StdItemManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }


        /// <summary>
        /// Convert from StdItemDTO to StdItem
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(StdItemDTO dto, StdItem domain)
        {
            // A null DTO leaves the passed domain object untouched.
            if (dto == null)
            {
                domain = null;
                return;
            }

            // With no target passed, one is chosen by the same Id rule as the single-argument
            // overload.
            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new StdItem() : new StdItemManager().LoadById(dto.Id);
            // Id, the audit users and dates, and CatalogGroupName and CategoryName are not written
            // back; only these editable fields and the references below are.
            domain.ItemCode = dto.ItemCode;
            domain.ItemName = dto.ItemName;
            domain.ItemSpec = dto.ItemSpec;
            domain.ItemDesc = dto.ItemDesc;
            domain.ItemPrimaryDesc = dto.ItemPrimaryDesc;
            domain.ItemDetailDesc = dto.ItemDetailDesc;
            domain.ItemWarranty = dto.ItemWarranty;
            domain.SpecialHandleDesc = dto.SpecialHandleDesc;
            domain.ItemOriginal = dto.ItemOriginal;
            domain.GBItemCode = dto.GBItemCode;
            domain.ListingYear = dto.ListingYear;
            domain.DesignDate = dto.DesignDate;
            domain.ReleaseDate = dto.ReleaseDate;
            domain.LaunchDate = dto.LaunchDate;
            domain.DecommisionDate = dto.DecommisionDate;
            domain.Comments = dto.Comments;
            domain.UMCode = dto.UMCode;
            domain.MaterialTypeCode = dto.MaterialTypeCode;
            domain.Weight = dto.Weight;
            domain.IsOnetimeMateriel = dto.IsOnetimeMateriel;
            domain.ItemRoleType = dto.ItemRoleType;
            domain.ABCCode = dto.ABCCode;
            domain.ItemSpellingCode = dto.ItemSpellingCode;
            domain.PackingType = dto.PackingType;
            domain.Revision = dto.Revision;

            // The additional record must already exist on the target, since its UDF fields are set
            // in place rather than the record being replaced.
            domain.StdItemAdditional.UDF1 = dto.UDF1;
            domain.StdItemAdditional.UDF2 = dto.UDF2;
            domain.StdItemAdditional.UDF3 = dto.UDF3;
            domain.StdItemAdditional.UDF4 = dto.UDF4;

            // Each required reference is re-fetched by Id through its manager, one lookup per
            // reference, so the domain holds loaded objects rather than bare keys.
            var brand = new BrandManager().LoadById(dto.BrandID);
            domain.Brand = brand;

            var catalogGroup = new CatalogGroupManager().LoadById(dto.CatalogGroupID);
            domain.CatalogGroup = catalogGroup;

            var catalog = new CategoryManager().LoadById(dto.CategoryID);
            domain.Category = catalog;

            // BGID and EntityID are both resolved through the entity manager, in two separate
            // lookups.
            var entityBg = new EntityManager().LoadById(dto.BGID);
            domain.BGEntity = entityBg;

            var entityLe = new EntityManager().LoadById(dto.EntityID);
            domain.Entity = entityLe;

            // Optional references stay null when the DTO Id is null and are loaded otherwise;
            // ItemFamilyID 7 loads family 7, while ItemFamilyID null clears the family.
            domain.ItemFamily = (dto.ItemFamilyID == null ? null : new ItemFamilyManager().LoadById(dto.ItemFamilyID.Value));

            domain.PriceSegment = (dto.PriceSegmentID == null ? null : new PriceSegmentManager().LoadById(dto.PriceSegmentID.Value));
            var productLine = new ProductLineManager().LoadById(dto.ProdLineID);
            domain.ProductLine = productLine;

            domain.SizeGroup = (dto.SizeGroupID == null ? null : new SizeGroupManager().LoadById(dto.SizeGroupID.Value));

            domain.Theme = (dto.ThemeID == null ? null : new ThemeManager().LoadById(dto.ThemeID.Value));

            // The hook runs after all references are set.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
