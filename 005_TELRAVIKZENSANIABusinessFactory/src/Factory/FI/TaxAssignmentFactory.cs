/*
 * Converts tax assignments between the data-access object and its transfer object. Going to the
 * DTO, it adds display names looked up in GlobalSettings.Dictionary for the item and
 * business-partner tax group codes. It also copies the linked tax category's id, code and name
 * into the DTO. Going back, the tax category is reloaded by TaxCategoryID, and the DTO's copied
 * category name and code are not used.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.FI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
    using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
    using TELRAVIK.Framework.Configuration;
    using TELRAVIK.Framework.Common.Lookups;

    public class TaxAssignmentFactory
    {
        private static void OnConvertDomainToDTOCompleted(TaxAssignment domain, TaxAssignmentDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(TaxAssignmentDTO dto, TaxAssignment domain)
        {
        }

        public static TaxAssignmentDTO ConvertDomainToDTO(TaxAssignment domain)
        {
            if (domain == null)
                return null;

            TaxAssignmentDTO dto = new TaxAssignmentDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }     

        public static void ConvertDomainToDTO(TaxAssignment domain, TaxAssignmentDTO dto)
        {
            if(domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null) dto = new TaxAssignmentDTO();

            // Audit fields come from the CreatedUser and UpdatedUser objects, so both must be
            // loaded on the domain before conversion.
            dto.Id = domain.Id;
            dto.LegalEntityID = domain.LegalEntityID;
            dto.ItemTaxGroupCode = domain.ItemTaxGroupCode;
            dto.BPTaxGroupCode = domain.BPTaxGroupCode;
            dto.Comments = domain.Comments;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;

            // BPTaxGroupCode may be null; the name lookup runs only when a code is present, and it
            // is cast to int to act as the BPTaxGroup dictionary key.
            if (dto.BPTaxGroupCode != null) dto.BPTaxGroupName = GlobalSettings.Dictionary[DictionaryType.BPTaxGroup][(int)dto.BPTaxGroupCode].Value;
            // ItemTaxGroupCode is looked up with no null check, so the code must exist in the
            // ItemTaxGroup dictionary for the conversion to finish.
            dto.ItemTaxGroupName = GlobalSettings.Dictionary[DictionaryType.ItemTaxGroup][dto.ItemTaxGroupCode].Value;
            // The category's name, Id and code are copied so the DTO can show the category without
            // a second lookup; TaxCategory must be set on the domain.
            dto.TaxCategoryName = domain.TaxCategory.TaxCategoryName;
            dto.TaxCategoryID = domain.TaxCategory.Id;
            dto.TaxCategoryCode = domain.TaxCategory.TaxCategoryCode;
            
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static Framework.Common.Collections.ZENSANIAList<TaxAssignmentDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<TaxAssignment> lstDomain)
        {
            // Each item goes through the single-object overload; TotalRecordCount is copied from
            // the source, not recomputed.
            var lst = (from p in lstDomain.Items select ConvertDomainToDTO(p)).ToList();
            return new Framework.Common.Collections.ZENSANIAList<TaxAssignmentDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static TaxAssignment ConvertDTOToDomain(TaxAssignmentDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 creates a new assignment; any other Id loads the stored one through
            // TaxAssignmentManager before the DTO values are applied.
            TaxAssignment domain = dto.Id.Equals(0) ? new TaxAssignment() : new TaxAssignmentManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
      
        public static void ConvertDTOToDomain(TaxAssignmentDTO dto, TaxAssignment domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null) domain = dto.Id.Equals(0) ? new TaxAssignment() : new TaxAssignmentManager().LoadById(dto.Id);

            domain.LegalEntityID = dto.LegalEntityID;
            domain.ItemTaxGroupCode = dto.ItemTaxGroupCode;
            domain.BPTaxGroupCode = dto.BPTaxGroupCode;
            domain.Comments = dto.Comments;
            // Only TaxCategoryID matters on the way back: the category is loaded fresh by that id,
            // so edits to the DTO's category name or code have no effect here.
            TaxCategoryManager manager = new TaxCategoryManager();
            domain.TaxCategory = manager.LoadById(dto.TaxCategoryID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
