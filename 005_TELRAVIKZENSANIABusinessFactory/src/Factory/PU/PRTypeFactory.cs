/*
 * Converts purchase-request types between the PRType domain object and PRTypeDTO, singly and as
 * paged lists. Domain-to-DTO copies the code, name, description, status and audit dates, and
 * reduces the creating and updating users and the BG entity to Ids. DTO-to-domain creates the type
 * or loads it by Id, copies the editable fields back and reloads the BG entity by Id. The
 * value-returning overloads delegate to the fill-in-place overloads, which end by calling hooks
 * with empty bodies.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRTypeFactory
    {
        /// <summary>
        /// Hook with an empty body, run after the DTO is filled.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain)
        {
        }

        /// <summary>
        /// Summary for ConvertDomainToDTO
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain)
        {
            //check and return if null
            if (domain == null)
            {
                // A null PRType gives a null DTO.
                return null;
            }

            TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto)
        {
            //check and return if null
            if (domain == null)
            {
                dto = null;
                return;
            }

            //check if dto is null and create a new object
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO();
            }

            dto.Id = domain.Id;
            dto.PRTypeCode = domain.PRTypeCode;
            dto.PRTypeName = domain.PRTypeName;
            dto.PRTypeDesc = domain.PRTypeDesc;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser, UpdatedUser and BGEntity are read without null checks and must be set
            // before conversion.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.BGID = domain.BGEntity.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType> lstDomain)
        {
            // Each element goes through the single-object overload, so a null element maps to
            // null.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO>();
            // TotalRecordCount is copied from the source list so paging totals are preserved.
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Summary for ConvertDTOToDomain
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto)
        {
            //check and return if null
            if (dto == null)
            {
                return null;
            }

            // Id 0 creates a new PRType. Any other Id loads the stored one through PRTypeManager,
            // so only the fields assigned below change.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRTypeDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType domain)
        {
            //check and return if null
            if (dto == null)
            {
                domain = null;
                return;
            }

            //check if domain is null and create a new object
            if (domain == null)
            {
                domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRType() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeManager().LoadById(dto.Id);
            }

            // Id and the audit dates and users are not taken from the DTO.
            domain.PRTypeCode = dto.PRTypeCode;
            domain.PRTypeName = dto.PRTypeName;
            domain.PRTypeDesc = dto.PRTypeDesc;
            domain.Status = dto.Status;
            // BGID is resolved to an entity through EntityManager on every call, with no null or
            // zero check beforehand.
            domain.BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.BGID);

            // Runs after all fields and the BG entity are assigned.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
