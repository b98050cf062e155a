/*
 * Maps roles between the domain object and the DTO. Domain-to-DTO copies the scalar fields and
 * flattens the owning entity to EntityID. DTO-to-domain starts from a new role when Id is zero,
 * otherwise from the stored role loaded by id. It then overwrites code, name, description and
 * Status from the DTO and resolves the entity through EntityManager. A list overload converts each
 * role and keeps the source TotalRecordCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    /// <summary>
    /// 角色的领域层Factory
    /// </summary>
    public class RoleFactory
    {
        #region 值传输对象与实体对象映射

        /// <summary>
        /// 将领域对象传换为值传输对象
        /// </summary>
        /// <param name="domain">领域对象</param>
        /// <returns>值传输对象</returns>
        public static RoleDTO ConvertDomainToDTO(Role domain)
        {
            if (domain != null)
            {
                var dto = new RoleDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
            return null;
        }

        public static void ConvertDomainToDTO(Role domain, RoleDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new RoleDTO();
            }

            dto.Id = domain.Id;
            dto.RoleCode = domain.RoleCode;
            dto.RoleName = domain.RoleName;
            dto.RoleDesc = domain.RoleDesc;
            dto.Status = domain.Status;
            // Entity must be set on the role, since its Id is read directly.
            dto.EntityID = domain.Entity.Id;
        }

        //将领域对象的List转换为值传输对象的List,供UI层使用
        public static ZENSANIAList<RoleDTO> ConvertDomainToDTO(ZENSANIAList<Role> lstDomain)
        {
            // Produces one DTO per role, in order; TotalRecordCount comes from the source list so
            // the total survives conversion.
            List<RoleDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<RoleDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }


        /// <summary>
        /// 将值传输对象转换为领域对象
        /// </summary>
        /// <param name="dto">值传输对象</param>
        /// <returns>领域对象</returns>
        public static Role ConvertDTOToDomain(RoleDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            //为了在保存核准还是状态的角色时不改变其状态将域对象的逻辑放入工厂中直接从数据库中查询
            //否则的话,直接创建新的角色对象,这种情况是创建新的角色或者但是角色的状态是正是状态.
            Role domain = dto.Id.Equals(0) ? new Role() : new RoleManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(RoleDTO dto, Role domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new Role() : new RoleManager().LoadById(dto.Id);
            }
            domain.RoleCode = dto.RoleCode;
            domain.RoleName = dto.RoleName;
            domain.RoleDesc = dto.RoleDesc;
            // Status is taken from the DTO whether the role was loaded or newly created.
            domain.Status = dto.Status;
            var entityManager = new EntityManager();
            // EntityID is resolved to a loaded entity object rather than stored as a raw id.
            domain.Entity = entityManager.LoadById(dto.EntityID);
        }

        #endregion

    }
}
