/*
 * Maps work centers between the domain object and the DTO. Domain-to-DTO flattens the related
 * entity, department and audit users into ids and adds the department name. DTO-to-domain reloads
 * an existing work center when the id is positive. It then resolves the department and entity
 * through their managers and derives BGEntity and LevelCode from those loaded objects.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.OS
{
    public class WorkCenterFactory
    {

        /// <summary>
        /// Returns null for a null domain; otherwise Entity, DeptDepartment, CreatedUser and
        /// UpdatedUser must all be set, because each is dereferenced without a null check.
        /// </summary>
        public static WorkCenterDTO ConvertDomainToDTO(WorkCenter _domain)
        {
            if (_domain == null)
            {
                return null;
            }
            WorkCenterDTO _dto = new WorkCenterDTO
                                     {
                                         Id = _domain.Id,
                                         WorkCenterCode = _domain.WorkCenterCode,
                                         WorkCenterName = _domain.WorkCenterName,
                                         WorkCenterDesc = _domain.WorkCenterDesc,
                                         EntityID=_domain.Entity.Id,
                                         DeptID=_domain.DeptDepartment.Id,
										 DeptName = _domain.DeptDepartment.DeptName,
                                         UtilizationRate=_domain.UtilizationRate,
                                         CapacityType=_domain.CapacityType,
                                         HeadCounts=_domain.HeadCounts,
                                         Machines=_domain.Machines,
                                         CreatedUserID = _domain.CreatedUser.Id,
                                         CreatedDate = _domain.CreatedDate,
                                         UpdatedUserID = _domain.UpdatedUser.Id,
                                         UpdatedDate = _domain.UpdatedDate
                                     };


            return _dto;
        }

        public static WorkCenter ConvertDTOToDomain(WorkCenterDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Only a positive Id loads the stored row; zero or a negative Id yields a fresh
            // WorkCenter, whose Id is then set from the DTO below.
            WorkCenter _domain = dto.Id > 0 ? new WorkCenterManager().LoadById(dto.Id) : new WorkCenter();
            var mdepartment = new DepartmentManager().LoadById(dto.DeptID);


            _domain.Id = dto.Id;
            _domain.WorkCenterCode = dto.WorkCenterCode;
            _domain.WorkCenterName = dto.WorkCenterName;
            _domain.WorkCenterDesc = dto.WorkCenterDesc;
            _domain.DeptDepartment = mdepartment;
            _domain.CapacityType = dto.CapacityType;
            _domain.Entity = new EntityManager().LoadById(dto.EntityID);
            _domain.HeadCounts = dto.HeadCounts;
            _domain.Machines = dto.Machines;
            _domain.UtilizationRate = dto.UtilizationRate;
            // BGEntity follows the loaded entity, so EntityID must resolve to an existing entity
            // or this line throws.
            _domain.BGEntity = _domain.Entity.BGEntity;
            // Built from the department's level code: a department level code "A01" with work
            // center code "WC1" gives "A01-WWC1".
            _domain.LevelCode = mdepartment.LevelCode + "-W" + dto.WorkCenterCode;
            return _domain;
        }

    }
}
