/*
 * Maps work groups in both directions between the WorkGroup business object and WorkGroupDTO.
 * Domain-to-DTO copies the scalar fields and flattens the creator, updater, entity and department
 * references into IDs, plus the department name. DTO-to-domain starts from a new object when Id is
 * 0, or from one loaded through WorkGroupManager otherwise, then copies the editable fields and
 * reloads the entity and department by ID. The single-object overloads create the target and hand
 * it to the two-argument overloads, which end by calling empty completion hooks.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using TELRAVIK.Framework.Common.Collections;
    using System;
    using System.Linq;

    public class WorkGroupFactory
    {
        /// <summary>
        /// Empty hook run after each finished domain-to-DTO copy, so extra mapping can be added
        /// without touching the field list.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(WorkGroup domain, WorkGroupDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(WorkGroupDTO dto, WorkGroup domain)
        {
        }

        public static WorkGroupDTO ConvertDomainToDTO(WorkGroup domain)
        {
            if (domain == null) return null;
            WorkGroupDTO dto = new WorkGroupDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Reassigning dto only changes this local parameter. A null domain leaves the caller's DTO
        /// untouched, and a DTO created here for a null argument is filled but never reaches the
        /// caller.
        /// </summary>
        public static void ConvertDomainToDTO(WorkGroup domain, WorkGroupDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new WorkGroupDTO();
            }
            dto.Id = domain.Id;
            dto.WorkGroupCode = domain.WorkGroupCode;
            dto.WorkGroupType = domain.WorkGroupType;
            dto.WorkGroupName = domain.WorkGroupName;
            dto.WorkGroupDesc = domain.WorkGroupDesc;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser, UpdatedUser, Entity and Department are read without null checks, so
            // each must be loaded or this throws NullReferenceException.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.EntityID = domain.Entity.Id;
            dto.DeptName = domain.Department.DeptName;
            dto.DeptID = domain.Department.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<WorkGroupDTO> ConvertDomainToDTO(ZENSANIAList<WorkGroup> lstDomain)
        {
            // Each item goes through the single-object overload, so null items stay as null
            // entries. TotalRecordCount is copied from the source rather than recounted.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<WorkGroupDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static WorkGroup ConvertDTOToDomain(WorkGroupDTO dto)
        {
            if (dto == null) return null;
            WorkGroup domain = dto.Id.Equals(0) ? new WorkGroup() : new WorkGroupManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(WorkGroupDTO dto, WorkGroup domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new WorkGroup() : new WorkGroupManager().LoadById(dto.Id);
            }
            // Id, the audit dates, the user IDs and DeptName are not written back, and the
            // department is found only by DeptID.
            domain.WorkGroupCode = dto.WorkGroupCode;
            domain.WorkGroupType = dto.WorkGroupType;
            domain.WorkGroupName = dto.WorkGroupName;
            domain.WorkGroupDesc = dto.WorkGroupDesc;
            domain.Status = dto.Status;
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.Department = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager().LoadById(dto.DeptID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
