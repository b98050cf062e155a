/*
 * Converts FlexCode domain objects to FlexCodeDTO and back, one at a time or as a ZENSANIAList
 * page. The overloads that return a value create or load the target, then call the two-argument
 * overloads. Those copy the fields and finish by calling a private completion hook. Going to the
 * DTO, the creating user, the updating user and the owning entity are flattened to IDs. Coming
 * back, only the entity link is restored, through EntityManager.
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
    public class FlexCodeFactory
    {
        /// <summary>
        /// Runs as the last step of the domain-to-DTO copy, after every field is set. Its body is
        /// empty, so it adds nothing to the result.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(FlexCode domain, FlexCodeDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(FlexCodeDTO dto, FlexCode domain)
        {
        }

        public static FlexCodeDTO ConvertDomainToDTO(FlexCode domain)
        {
            if (domain == null) return null;
            var dto = new FlexCodeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(FlexCode domain, FlexCodeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new FlexCodeDTO();
            }
            dto.Id = domain.Id;
            dto.DocTypeName = domain.DocTypeName;
            dto.FieldName = domain.FieldName;
            dto.Comments = domain.Comments;
            dto.Separator = domain.Separator;
            dto.IsAutomation = domain.IsAutomation;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.CreatedDate = domain.CreatedDate;
            // CreatedUser, UpdatedUser and Entity are dereferenced without a null check, so the
            // domain object must have all three set.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.EntityID = domain.Entity.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }
        /// <summary>
        /// Paging is preserved: the mapped items keep their order, and TotalRecordCount is copied
        /// from the source list.
        /// </summary>
        public static ZENSANIAList<FlexCodeDTO> ConvertDomainToDTO(ZENSANIAList<FlexCode> lstDomain)
        {
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<FlexCodeDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static FlexCode ConvertDTOToDomain(FlexCodeDTO dto)
        {
            if (dto == null) return null;
            // With an Id of 0 a new FlexCode is created. Otherwise the stored row is loaded, so
            // the copy below updates the existing object.
            var domain = Equals(dto.Id, 0) ? new FlexCode() : new FlexCodeManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(FlexCodeDTO dto, FlexCode domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new FlexCode() : new FlexCodeManager().LoadById(dto.Id);
            }
            // Id, the created and updated dates, and both user links are not copied back. The
            // domain object keeps whatever values it was created or loaded with.
            domain.DocTypeName = dto.DocTypeName;
            domain.FieldName = dto.FieldName;
            domain.Comments = dto.Comments;
            domain.Separator = dto.Separator;
            domain.IsAutomation = dto.IsAutomation;
            var managerEntity = new EntityManager();
            // The owning entity is looked up by EntityID on every conversion, so changing EntityID
            // in the DTO moves the FlexCode to another entity.
            domain.Entity = managerEntity.LoadById(dto.EntityID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
