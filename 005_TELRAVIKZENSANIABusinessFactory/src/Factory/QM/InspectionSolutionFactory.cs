/*
 * Maps inspection solutions between the business object and the DTO. Domain-to-DTO turns the
 * version into a string with Utility.VersionToString and flattens the created user, updated user
 * and BG entity references to their Ids. DTO-to-domain parses the version back with
 * Utility.VersionParse, copies the code, name, description, department and status, and reloads the
 * BG entity by BGID through EntityManager. Created and updated users and dates are not written
 * back to the domain. An Id of 0 decides between a new object and loading the stored one.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    /// <summary>
    /// 类名：InspectionSolutionFactory
    /// 日期：2014-04-24 02:56:12
    /// </summary>
    public class InspectionSolutionFactory
    {
        private static void OnConvertDomainToDTOCompleted(InspectionSolution domain, InspectionSolutionDTO dto) { }
        private static void OnConvertDTOToDomainCompleted(InspectionSolutionDTO dto, InspectionSolution domain) { }

        public static InspectionSolutionDTO ConvertDomainToDTO(InspectionSolution domain)
        {
            // A null domain gives null rather than an empty DTO.
            if (domain == null)
                return null;

            InspectionSolutionDTO dto = new InspectionSolutionDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InspectionSolution domain, InspectionSolutionDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new InspectionSolutionDTO();

            dto.Id = domain.Id;
            // The DTO holds the version as a string, and ConvertDTOToDomain parses it back with
            // Utility.VersionParse, so the two helpers must round-trip.
            dto.Version = Utility.VersionToString(domain.Version);
            dto.InspectionSolutionCode = domain.InspectionSolutionCode;
            dto.InspectionSolutionName = domain.InspectionSolutionName;
            dto.InspectionSolutionDesc = domain.InspectionSolutionDesc;
            dto.DeptID = domain.DeptID;
            dto.Status = domain.Status;
            // UpdatedUser, CreatedUser and BGEntity are dereferenced here, so each must be set on
            // the domain or a NullReferenceException is thrown.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.BGID = domain.BGEntity.Id;


            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<InspectionSolutionDTO> ConvertDomainToDTO(ZENSANIAList<InspectionSolution> lstDomain)
        {
            // Each item goes through the single-item overload, and TotalRecordCount is carried
            // over so the full result count is kept.
            var data = new ZENSANIAList<InspectionSolutionDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList());
            data.TotalRecordCount = lstDomain.TotalRecordCount;
            return data;
        }

        public static InspectionSolution ConvertDTOToDomain(InspectionSolutionDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 means a new solution; any other Id loads the stored one, so audit fields not on
            // the DTO keep their saved values.
            InspectionSolution domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolution() : new InspectionSolutionManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InspectionSolutionDTO dto, InspectionSolution domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolution() : new InspectionSolutionManager().LoadById(dto.Id);

            // The version string must be in the form Utility.VersionParse accepts.
            domain.Version = Utility.VersionParse(dto.Version);
            domain.InspectionSolutionCode = dto.InspectionSolutionCode;
            domain.InspectionSolutionName = dto.InspectionSolutionName;
            domain.InspectionSolutionDesc = dto.InspectionSolutionDesc;
            domain.DeptID = dto.DeptID;
            domain.Status = dto.Status;
            var entityMgr = new EntityManager();
            // BGEntity is replaced by the entity loaded for BGID, not built from DTO data.
            domain.BGEntity = entityMgr.LoadById(dto.BGID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
