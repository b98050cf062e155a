/*
 * Maps Entity domain objects to EntityDTO and back. Unlike the sibling factories, it has no list
 * overload and no two-argument helper. Going out, scalar fields are copied and each related Entity
 * is flattened to its Id. Coming in, each related Id is resolved back into an Entity through its
 * own EntityManager.LoadById call. A DTO with Id 0 produces a new Entity. Any other Id loads the
 * stored one and overwrites its fields.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class EntityFactory
    {
        public static EntityDTO ConvertDomainToDTO(Entity domain)
        {
            if (domain == null) return null;
            var dto = new EntityDTO();
            dto.Id = domain.Id;
            dto.EntityCode = domain.EntityCode;
            dto.EntityType = domain.EntityType;
            dto.PCCode = domain.PCCode;
            dto.ShortName = domain.ShortName;
            dto.EntityName = domain.EntityName;
            dto.Description = domain.Description;
            dto.CountryCode = domain.CountryCode;
            dto.RegionCode = domain.RegionCode;
            dto.CityCode = domain.CityCode;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.Grade = domain.Grade;
            dto.IsBottom = domain.IsBottom;
            dto.Status = domain.Status;
            dto.SolutionType = domain.SolutionType;
            dto.InitFlag = domain.InitFlag;
            // ParentEntity and BGEntity may be absent, in which case their IDs become null.
            // LegalEntity and OwnerEntity are read directly, so this conversion expects both of
            // them to be set on the domain object.
            dto.LegalEntityID = domain.LegalEntity.Id;
            dto.LevelCode = domain.LevelCode;
            dto.ParentEntityID = domain.ParentEntity == null ? (int?)null : domain.ParentEntity.Id;
            dto.BGID = domain.BGEntity == null ? (int?)null : domain.BGEntity.Id;
            dto.OwnerEntityID = domain.OwnerEntity.Id;
            return dto;
        }

        public static Entity ConvertDTOToDomain(EntityDTO dto)
        {
            if (dto == null) return null;

            // Id 0 marks an unsaved entity. With Id 42, for example, entity 42 is loaded and the
            // assignments below overwrite its fields, while its Id stays 42.
            var domain = Equals(dto.Id, 0) ? new Entity() : new EntityManager().LoadById(dto.Id);
            domain.EntityCode = dto.EntityCode;
            domain.EntityType = dto.EntityType;
            domain.PCCode = dto.PCCode;
            domain.ShortName = dto.ShortName;
            domain.EntityName = dto.EntityName;
            domain.Description = dto.Description;
            domain.CountryCode = dto.CountryCode;
            domain.RegionCode = dto.RegionCode;
            domain.CityCode = dto.CityCode;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.Grade = dto.Grade;
            domain.IsBottom = dto.IsBottom;
            domain.Status = dto.Status;
            domain.SolutionType = dto.SolutionType;
            domain.InitFlag = dto.InitFlag;
            domain.LevelCode = dto.LevelCode;
            var managerParentEntity = new EntityManager();
            // A null ParentEntityID or BGID clears that link on the domain object. A value
            // triggers a lookup of that entity by Id.
            domain.ParentEntity = dto.ParentEntityID == null ? null : managerParentEntity.LoadById(dto.ParentEntityID.Value);
            var managerBGEntity = new EntityManager();
            domain.BGEntity = dto.BGID == null ? null : managerBGEntity.LoadById(dto.BGID.Value);
            var managerOwnerEntity = new EntityManager();
            // The owner and legal-entity links are always looked up, whatever IDs the DTO holds.
            // There is no null branch for them as there is for the parent and BG links.
            domain.OwnerEntity = managerOwnerEntity.LoadById(dto.OwnerEntityID);
            var managerLegalEntity = new EntityManager();
            domain.LegalEntity = managerLegalEntity.LoadById(dto.LegalEntityID);
            return domain;
        }
    }
}
