/*
 * Maps inspection group assignments to and from their DTOs. The version is converted to a string
 * and back through Utility, and the inspection solution is carried as an id. The group name is
 * read from the global lookup dictionary during domain-to-DTO only. DTO-to-domain starts a new
 * object when Id is 0, otherwise loads the stored one, then overwrites the version, code and
 * comments and reloads the solution by id.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    using System;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.Common.Lookups;
    using TELRAVIK.Framework.Configuration;
    using TELRAVIK.Framework.DataAccess;

    public class InspectionGroupAssignFactory
    {
        private static void OnConvertDomainToDTOCompleted(InspectionGroupAssign domain, InspectionGroupAssignDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(InspectionGroupAssignDTO dto, InspectionGroupAssign domain)
        {
        }

        /// <summary>
        /// Returns null for null input; otherwise a new DTO filled in by the overload below.
        /// </summary>
        public static InspectionGroupAssignDTO ConvertDomainToDTO(InspectionGroupAssign domain)
        {
            if (domain == null)
            {
                return null;
            }
            var dto = new InspectionGroupAssignDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the given DTO in place. InspectionSolution is dereferenced, so it must be set.
        /// </summary>
        public static void ConvertDomainToDTO(InspectionGroupAssign domain, InspectionGroupAssignDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InspectionGroupAssignDTO();
            }

            dto.Id = domain.Id; 
            // Utility.VersionToString here and Utility.VersionParse in ConvertDTOToDomain convert
            // the version in opposite directions. A version sent out and received back therefore
            // only matches if the two stay inverse.
            dto.Version = Utility.VersionToString(domain.Version); 
            dto.InspectionGroupCode = domain.InspectionGroupCode; 
            dto.InspectionSolutionID = domain.InspectionSolution.Id; 
            dto.Comments = domain.Comments;
            // Reads the Value of the entry keyed by the group code in the InspectionGroupCode
            // dictionary of GlobalSettings, so the code is expected to be a key there.
            dto.InspectionGroupName = GlobalSettings.Dictionary[DictionaryType.InspectionGroupCode][domain.InspectionGroupCode].Value;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts each item in order and copies TotalRecordCount unchanged.
        /// </summary>
        public static ZENSANIAList<InspectionGroupAssignDTO> ConvertDomainToDTO(ZENSANIAList<InspectionGroupAssign> lstDomain)
        {
            var dtos = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InspectionGroupAssignDTO>(dtos) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static InspectionGroupAssign ConvertDTOToDomain(InspectionGroupAssignDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Id 0 gives a new assignment; any other Id loads the stored one through
            // InspectionGroupAssignManager.
            var domain = Equals(dto.Id, 0) ? new InspectionGroupAssign() : new InspectionGroupAssignManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Only the version, group code, comments and solution are written. InspectionGroupName is
        /// display-only and is not copied back.
        /// </summary>
        public static void ConvertDTOToDomain(InspectionGroupAssignDTO dto, InspectionGroupAssign domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new InspectionGroupAssign() : new InspectionGroupAssignManager().LoadById(dto.Id);
            }

            domain.Version = Utility.VersionParse(dto.Version); 
            domain.InspectionGroupCode = dto.InspectionGroupCode; 
            domain.Comments = dto.Comments; 
            {
                var manager = new InspectionSolutionManager();
                domain.InspectionSolution = manager.LoadById(dto.InspectionSolutionID);
            }
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
