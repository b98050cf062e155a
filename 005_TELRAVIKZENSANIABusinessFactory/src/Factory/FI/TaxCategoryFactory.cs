/*
 * Converts tax categories between the data-access object and its transfer object. Going to the
 * DTO, the scalar tax fields are copied, and the audit users and the BGEntity link become ids.
 * Going back, the category is loaded through TaxCategoryManager when it has an Id, or created new
 * when the Id is 0. The BGEntity link is re-resolved from BGID through the BA EntityManager, and
 * the completion hook runs last.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.FI
{
    using System;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
    using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

    public class TaxCategoryFactory
    {
        private static void OnConvertDomainToDTOCompleted(TaxCategory domain, TaxCategoryDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(TaxCategoryDTO dto, TaxCategory domain)
        {
        }

        public static TaxCategoryDTO ConvertDomainToDTO(TaxCategory domain)
        {
            if (domain == null)
                return null;

            // A new DTO is filled by the two-argument overload; a null domain returns null before
            // anything is created.
            TaxCategoryDTO dto = new TaxCategoryDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }     

        public static void ConvertDomainToDTO(TaxCategory domain, TaxCategoryDTO dto)
        {
            if(domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null) dto = new TaxCategoryDTO();

            dto.Id = domain.Id;
            dto.TaxCategoryCode = domain.TaxCategoryCode;
            dto.TaxCategoryName = domain.TaxCategoryName;
            dto.TaxCategoryDesc = domain.TaxCategoryDesc;
            // TaxRate and IsIncludedInPrice are copied as they are, with no conversion or range
            // check, so the DTO reports exactly what the domain holds.
            dto.TaxRate = domain.TaxRate;
            dto.IsIncludedInPrice = domain.IsIncludedInPrice;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // BGID is the Id of the linked BGEntity, so the domain must have that entity loaded;
            // ConvertDTOToDomain reverses this by loading the entity by BGID.
            dto.BGID = domain.BGEntity.Id;
 
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static Framework.Common.Collections.ZENSANIAList<TaxCategoryDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<TaxCategory> lstDomain)
        {
            // Converts every item of Items and keeps the source TotalRecordCount, so a partial
            // list still reports the full total.
            var lst = (from p in lstDomain.Items select ConvertDomainToDTO(p)).ToList();
            return new Framework.Common.Collections.ZENSANIAList<TaxCategoryDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static TaxCategory ConvertDTOToDomain(TaxCategoryDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 starts a new category; a nonzero Id reloads the stored one so its unmapped
            // state survives.
            TaxCategory domain = dto.Id.Equals(0) ? new TaxCategory() : new TaxCategoryManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
      
        public static void ConvertDTOToDomain(TaxCategoryDTO dto, TaxCategory domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null) domain = dto.Id.Equals(0) ? new TaxCategory() : new TaxCategoryManager().LoadById(dto.Id);

            // Id, audit users and dates are not written; they stay as on the loaded or new object.
            domain.TaxCategoryCode = dto.TaxCategoryCode;
            domain.TaxCategoryName = dto.TaxCategoryName;
            domain.TaxCategoryDesc = dto.TaxCategoryDesc;
            domain.TaxRate = dto.TaxRate;
            domain.IsIncludedInPrice = dto.IsIncludedInPrice;
            // BGEntity is replaced by a fresh load from the BA EntityManager using BGID, the same
            // id that ConvertDomainToDTO produced.
            EntityManager entityManager = new EntityManager();
            domain.BGEntity = entityManager.LoadById(dto.BGID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
