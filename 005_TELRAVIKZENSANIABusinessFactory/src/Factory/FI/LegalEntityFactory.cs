/*
 * Converts legal entities between the data-access object and its transfer object, in both
 * directions. Going to the DTO, related users and the set of books become ids and the version
 * becomes a string. Coming back, the entity is loaded by id, or created new when the id is 0, and
 * only the editable fields are written. Each single-object converter ends by calling its matching
 * completion hook.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.FI
{
    using System;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
    using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
    using TELRAVIK.Framework.DataAccess;

    public class LegalEntityFactory
    {
        private static void OnConvertDomainToDTOCompleted(LegalEntity domain, LegalEntityDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(LegalEntityDTO dto, LegalEntity domain)
        {
        }

        /// <summary>
        /// Creates the DTO and hands it to the two-argument overload, so all field mapping lives in
        /// one place; a null domain gives null.
        /// </summary>
        public static LegalEntityDTO ConvertDomainToDTO(LegalEntity domain)
        {
            if (domain == null)
                return null;

            LegalEntityDTO dto = new LegalEntityDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }     

        public static void ConvertDomainToDTO(LegalEntity domain, LegalEntityDTO dto)
        {
            if(domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null) dto = new LegalEntityDTO();

            dto.Id = domain.Id;
            // The version is turned into a string by Utility.VersionToString here and read back
            // with Utility.VersionParse in ConvertDTOToDomain, so the two must stay a matching
            // pair.
            dto.Version = Utility.VersionToString(domain.Version);
            
            dto.ControlCenterID = domain.ControlCenterID;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;

            // SOBID is null when no set of books is attached, otherwise its Id; a linked set of
            // books with Id 7 gives SOBID 7.
            dto.SOBID = domain.SetOfBook == null ? (int?) null : domain.SetOfBook.Id; 

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Maps each item of Items through the single-object overload and copies TotalRecordCount
        /// unchanged, so 20 items with a total of 135 give 20 DTOs still reporting 135.
        /// </summary>
        public static Framework.Common.Collections.ZENSANIAList<LegalEntityDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<LegalEntity> lstDomain)
        {
            var lst = (from p in lstDomain.Items select ConvertDomainToDTO(p)).ToList();
            return new Framework.Common.Collections.ZENSANIAList<LegalEntityDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static LegalEntity ConvertDTOToDomain(LegalEntityDTO dto)
        {
            if (dto == null)
                return null;

            // An Id of 0 means a new record; any other Id reloads the stored entity, so fields the
            // DTO does not carry keep their saved values.
            LegalEntity domain = dto.Id.Equals(0) ? new LegalEntity() : new LegalEntityManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
      
        public static void ConvertDTOToDomain(LegalEntityDTO dto, LegalEntity domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null) domain = dto.Id.Equals(0) ? new LegalEntity() : new LegalEntityManager().LoadById(dto.Id);

            // Only Version, ControlCenterID and SetOfBook are written; Id, audit users and dates
            // stay as they were on the loaded or new entity.
            domain.Version = Utility.VersionParse(dto.Version);

            domain.ControlCenterID = dto.ControlCenterID;

            SetOfBookManager manager = new SetOfBookManager();
            domain.SetOfBook = dto.SOBID.HasValue ? manager.LoadById(dto.SOBID.Value) : null;

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
