/*
 * Maps contact records between the Contact business object and ContactDTO. The one-argument
 * converters return null for null input; otherwise they build the target and hand off to the
 * two-argument overloads that copy the fields. The ZENSANIAList overload applies this to each item
 * and keeps TotalRecordCount. Going to the DTO, the created and updated users and the owning
 * entity are reduced to their Ids. Going back, an Id of 0 yields a new Contact, any other Id loads
 * the stored contact through ContactManager, and the entity is reloaded by EntityID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class ContactFactory
    {
        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact domain)
        {
            // No DTO is produced for a null contact; callers receive null.
            if (domain == null)
            {
                return null;
            }

            // The DTO is created before delegating, so the two-argument overload below fills a
            // live object on this path.
            TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact domain, TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO();
            }

            // Contact details, role type, and the EmployeeID and UserID links are copied value for
            // value, together with Id so the DTO can be matched back later.
            dto.Id = domain.Id;
            dto.ContactCode = domain.ContactCode;
            dto.ContactName = domain.ContactName;
            dto.OfficePhone = domain.OfficePhone;
            dto.HomePhone = domain.HomePhone;
            dto.Mobile = domain.Mobile;
            dto.EMail = domain.EMail;
            dto.Gender = domain.Gender;
            dto.Birthday = domain.Birthday;
            dto.ContactRoleType = domain.ContactRoleType;
            dto.EmployeeID = domain.EmployeeID;
            dto.UserID = domain.UserID;
            dto.Status = domain.Status;
            // CreatedUser, UpdatedUser and Entity must be non-null, since their Ids are read
            // directly and a missing one throws a NullReferenceException.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact> lstDomain)
        {
            // Conversion is per item, so a null entry becomes a null DTO. The total count is
            // copied from the source list, not recomputed.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 means a new contact and gives an empty Contact. Id 15, for example, loads
            // ContactManager().LoadById(15), and the DTO values are then laid over it.
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ContactManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.ContactDTO dto, TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Contact() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ContactManager().LoadById(dto.Id);
            }

            // Id, the created and updated users, and the dates are not assigned, so an existing
            // contact keeps its stored user and date values.
            domain.ContactCode = dto.ContactCode;
            domain.ContactName = dto.ContactName;
            domain.OfficePhone = dto.OfficePhone;
            domain.HomePhone = dto.HomePhone;
            domain.Mobile = dto.Mobile;
            domain.EMail = dto.EMail;
            domain.Gender = dto.Gender;
            domain.Birthday = dto.Birthday;
            domain.ContactRoleType = dto.ContactRoleType;
            domain.EmployeeID = dto.EmployeeID;
            domain.UserID = dto.UserID;
            domain.Status = dto.Status;
            // The owning entity is resolved from dto.EntityID through a new EntityManager,
            // replacing whatever entity the contact held.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager managerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            domain.Entity = managerEntity.LoadById(dto.EntityID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager workGroupManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager();
        }
    }
}
