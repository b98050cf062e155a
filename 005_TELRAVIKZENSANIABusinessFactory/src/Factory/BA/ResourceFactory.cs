/*
 * Maps resources between the domain object and the DTO. The privilege and the optional parent
 * resource are flattened into ids and reloaded by id on the way back. Id zero creates a new
 * resource, other ids load the stored one, and the object-returning overloads delegate to the
 * two-argument ones.
 */
using System;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class ResourceFactory
    {
        public static ResourceDTO ConvertDomainToDTO(Resource domain)
        {
            if (domain != null)
            {
                var dto = new ResourceDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
            return null;
        }

        public static void ConvertDomainToDTO(Resource domain, ResourceDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ResourceDTO();
            }
            dto.Id = domain.Id;
            dto.ResourceCode = domain.ResourceCode;
            dto.ResourceName = domain.ResourceName;
            dto.ResourceType = domain.ResourceType;
            dto.ResourceDesc = domain.ResourceDesc;
            dto.URI = domain.URI;
            // Privilege must be set, as its Id is read without a null check.
            dto.PrivilegeID = domain.Privilege.Id;
            // A resource without a parent gets a null ParentResourceID instead of an id.
            dto.ParentResourceID = domain.ParentResource != null ? (int?)domain.ParentResource.Id : null;
        }

        public static Resource ConvertDTOToDomain(ResourceDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            Resource domain = dto.Id.Equals(0) ? new Resource() : new ResourceManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ResourceDTO dto, Resource domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new Resource() : new ResourceManager().LoadById(dto.Id);
            }
            // Id is never written here, so the domain keeps the id it was loaded or created with.
            domain.ResourceCode = dto.ResourceCode;
            domain.ResourceName = dto.ResourceName;
            domain.ResourceType = dto.ResourceType;
            domain.ResourceDesc = dto.ResourceDesc;
            domain.URI = dto.URI;
            var privilegeManager = new PrivilegeManager();
            domain.Privilege = privilegeManager.LoadById(dto.PrivilegeID);
            var parentResourceManager = new ResourceManager();
            // A null ParentResourceID clears the parent; a value loads that resource through a
            // separate manager instance.
            domain.ParentResource = dto.ParentResourceID.HasValue ? parentResourceManager.LoadById(dto.ParentResourceID.Value) : null;
        }
    }
}
