/*
 * Converts catalog groups between the business object and its DTO, in both directions. The
 * one-argument converters handle null input and create the target, then call the two-argument
 * versions that copy the fields. The ZENSANIAList overload converts each item and keeps the source
 * TotalRecordCount. When mapping back, an Id of 0 means a new CatalogGroup and any other Id loads
 * the stored one through CatalogGroupManager. After that, only the code and name are overwritten,
 * plus the business-group Id for new groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class CatalogGroupFactory
    {
        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup domain)
        {
            // Null in, null out: no empty DTO is created for a missing domain object.
            if (domain == null)
            {
                return null;
            }

            // The DTO is created here, so the two-argument overload below always fills a live
            // object on this path.
            TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup domain, TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO();
            }

            // This mapping has four fields: Id, BGID, code and name; BGID is copied as a plain
            // value, not loaded through a manager.
            dto.Id = domain.Id;
            dto.BGID = domain.BGID;
            dto.CatalogGroupCode = domain.CatalogGroupCode;
            dto.CatalogGroupName = domain.CatalogGroupName;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO> ConvertDomainToDTO(TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup> lstDomain)
        {
            // Null items map to null DTOs through the single-object overload; a null list throws
            // when Items is read. The source TotalRecordCount is kept as is.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Example: dto.Id 0 gives a blank CatalogGroup, while dto.Id 7 gives
            // CatalogGroupManager().LoadById(7), whose fields are then overwritten below.
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CatalogGroupManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.CatalogGroupDTO dto, TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CatalogGroupManager().LoadById(dto.Id);
            }

            // BGID is assigned only when the DTO describes a new group (Id 0). For an existing
            // group, the loaded BGID stays, and a different BGID in the DTO is ignored.
            if (dto.Id == 0)
            {
                domain.BGID = dto.BGID;
            }
            // Code and name are taken from the DTO for new and existing groups alike.
            domain.CatalogGroupCode = dto.CatalogGroupCode;
            domain.CatalogGroupName = dto.CatalogGroupName;
        }
    }
}
