/*
 * Converts EntityCatalog domain objects to EntityCatalogDTO and back, one at a time or as a
 * ZENSANIAList page. The overloads that return a value create or load the target object, then hand
 * it to the two-argument overloads, which do the field copying. Coming back from a DTO, an Id of 0
 * gives a fresh EntityCatalog. Any other Id loads the stored one through EntityCatalogManager, and
 * the DTO's values are then written onto that loaded object.
 */
using System.Data;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class EntityCatalogFactory
    {
        public static EntityCatalogDTO ConvertDomainToDTO(EntityCatalog domain)
        {
            if (domain == null) return null;
            var dto = new EntityCatalogDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(EntityCatalog domain, EntityCatalogDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new EntityCatalogDTO();
            }
            dto.Id = domain.Id;
            dto.CatalogGroupID = domain.CatalogGroupID;
            dto.EntityID = domain.EntityID;
        }
        public static ZENSANIAList<EntityCatalogDTO> ConvertDomainToDTO(ZENSANIAList<EntityCatalog> lstDomain)
        {
            // Each item goes through the single-object overload, so a null item becomes a null
            // entry. TotalRecordCount is carried over unchanged: a 10-item page out of 250 records
            // still reports 250.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<EntityCatalogDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static EntityCatalog ConvertDTOToDomain(EntityCatalogDTO dto)
        {
            if (dto == null) return null;
            var domain = Equals(dto.Id, 0) ? new EntityCatalog() : new EntityCatalogManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(EntityCatalogDTO dto, EntityCatalog domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new EntityCatalog() : new EntityCatalogManager().LoadById(dto.Id);
            }
            // Id is never copied onto the domain object. Its identity comes only from whether it
            // was created new or loaded by Id.
            domain.CatalogGroupID = dto.CatalogGroupID;
            domain.EntityID = dto.EntityID;
        }
    }
}
