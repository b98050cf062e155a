/*
 * Converts departments between the data-access object and its transfer object. Going to the DTO,
 * it adds display names for the GL group code and the status from GlobalSettings lookups. Going
 * back, it loads the department when the Id is positive and attaches the entity loaded by
 * EntityID. It then derives BGEntity and LevelCode from that entity.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.HR
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
    using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.Configuration;
    using TELRAVIK.Framework.Common.Lookups;
    using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

    public class DepartmentFactory
    {
        public static DepartmentDTO ConvertDomainToDTO(Department dept)
        {
            if (dept == null)
                return null;

            return new DepartmentDTO
            {
                Id = dept.Id,
                DeptCode = dept.DeptCode,
                DeptName = dept.DeptName,
                DeptDesc = dept.DeptDesc,
                EntityID = dept.Entity.Id,
                GLGroupCode = dept.GLGroupCode,
                GLGroupCodeName = GlobalSettings.Dictionary[DictionaryType.GroupCode][dept.GLGroupCode].Value,
                CCID = dept.CCID,
                Status = dept.Status,
                StatusName = GlobalSettings.Status[dept.Status],
                CreatedUserID = dept.CreatedUser.Id,
                CreatedDate = dept.CreatedDate,
                UpdatedUserID = dept.UpdatedUser.Id,
                UpdatedDate = dept.UpdatedDate
            };

        }

        public static Department ConvertDTOToDomain(DepartmentDTO dto)
        {
           
            if (dto == null)
                return null;

            // Only a positive Id loads the stored department; 0 or a negative Id gives a new one.
            Department dept = dto.Id > 0 ? new DepartmentManager().LoadById(dto.Id) : new Department();
            
            Entity entity = new EntityManager().LoadById(dto.EntityID);

            // Id is copied from the DTO even for a new department, so the object carries the DTO's
            // value either way.
            dept.Id = dto.Id;
            dept.DeptCode = dto.DeptCode;
            dept.DeptName = dto.DeptName;
            dept.DeptDesc = dto.DeptDesc;
            dept.CCID = dto.CCID;
            dept.Entity = entity;
            dept.GLGroupCode = dto.GLGroupCode;
            dept.Status = dto.Status;
            // BGEntity is taken from the loaded entity, not from the DTO, so it always follows
            // EntityID.
            dept.BGEntity = entity.BGEntity;
            // LevelCode is built from the parent entity's code plus "-B" and the department code;
            // an entity LevelCode "A-1" and DeptCode "D07" give "A-1-BD07".
            dept.LevelCode = entity.LevelCode + "-B" + dto.DeptCode;
            return dept;
        }
    }
}
