/*
 * Maps brand records between the data-access business object and the transfer object, in both
 * directions. The one-argument overloads handle null input and create the target object, then hand
 * off to the two-argument overloads that copy the fields. The list overloads run the single-object
 * conversion on each item. Going from DTO to domain, an Id of 0 gives a fresh Brand, while any
 * other Id loads the stored brand through BrandManager, so the DTO's values are laid over the
 * persisted record. Related users and the business-group entity are reduced to their Ids on the
 * way out, and the entity is reloaded by Id on the way in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class BrandFactory
    {
        /// <summary>
        /// Invoked as the last step of the domain-to-DTO copy, once every field has been set; with
        /// an empty body, the call leaves both objects as they are.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain, TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto)
        {

        }

        /// <summary>
        /// Invoked as the last step of the DTO-to-domain copy, after the entity has been reloaded;
        /// with an empty body, the call changes nothing.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto, TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain)
        {

        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain)
        {
            // A null domain gives a null result rather than an empty DTO, so callers must check
            // what comes back.
            if (domain == null)
            {
                return null;
            }

            TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO();
            // Delegates the field copy to the two-argument overload, which always receives a
            // non-null DTO from here.
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain, TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO();
            }

            // Id is copied along with the scalar fields, so a DTO built here can later be passed
            // to ConvertDTOToDomain and matched to the same stored brand through LoadById.
            dto.Id = domain.Id;
            dto.BrandCode = domain.BrandCode;
            dto.BrandName = domain.BrandName;
            dto.BrandDesc = domain.BrandDesc;
            dto.UDF1 = domain.UDF1;
            dto.UDF2 = domain.UDF2;
            dto.UDF3 = domain.UDF3;
            dto.UDF4 = domain.UDF4;
            dto.Status = domain.Status;
            // Related objects are flattened to their Ids; UpdatedUser, CreatedUser and BGEntity
            // must all be non-null, or these reads throw a NullReferenceException.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.BGID = domain.BGEntity.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand> lstDomain)
        {
            // Each item goes through the single-object overload, so a null entry becomes a null
            // DTO. TotalRecordCount is copied from the source list rather than taken from the
            // number of converted items.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert list from ZENSANIA to DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static List<TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO> ConvertDomainToDTO(List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand> lstDomain)
        {
            // Plain-list variant with the same per-item conversion; there is no record count to
            // carry over, and a null list throws when Select is called.
            return lstDomain.Select(p => ConvertDomainToDTO(p)).ToList();
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 marks a new brand and yields an empty Brand. Any other Id, for example 42, is
            // fetched with BrandManager().LoadById(42), so fields not assigned below keep their
            // stored values.
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.BrandManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.BrandDTO dto, TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.BrandManager().LoadById(dto.Id);
            }

            // Id, the created and updated users, and both dates are not copied, so they keep
            // whatever the new or loaded Brand already holds.
            domain.BrandCode = dto.BrandCode;
            domain.BrandName = dto.BrandName;
            domain.BrandDesc = dto.BrandDesc;
            domain.UDF1 = dto.UDF1;
            domain.UDF2 = dto.UDF2;
            domain.UDF3 = dto.UDF3;
            domain.UDF4 = dto.UDF4;
            domain.Status = dto.Status;
            // The business-group entity is fetched afresh by dto.BGID through a new EntityManager,
            // replacing any entity the brand held before.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager managerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            domain.BGEntity = managerEntity.LoadById(dto.BGID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
