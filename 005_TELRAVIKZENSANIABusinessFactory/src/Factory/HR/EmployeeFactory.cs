/*
 * Converts employee records between the data-access Employee object and EmployeeDTO, in both
 * directions. ConvertDomainToDTO flattens related objects into their Ids and adds a readable
 * status name. ConvertDTOToDomain does the reverse: it starts from the stored employee when the
 * DTO has a positive Id, then reloads each related object through its own manager, using the Id
 * the DTO carries. Audit users and dates travel only from domain to DTO.
 */
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.HR
{
    public class EmployeeFactory
    {
        /// <summary>
        /// convert domain to dto
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.HR.EmployeeDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee employee)
        {
            // A null employee yields a null DTO instead of an exception.
            if (employee == null)
            {
                return null;
            }
            // DeptDepartment, Entity, CreatedUser and UpdatedUser are dereferenced with no check,
            // so they must be set. The office address and the parent employee are optional and
            // become 0 in the DTO when absent. StatusName is looked up in the shared
            // GlobalSettings.Status table, keyed by the Status code.
            return new TELRAVIK.ZENSANIA.DataTransferObjects.HR.EmployeeDTO()
            {
                Id = employee.Id,
                EmployeeCode = employee.EmployeeCode,
                EmployeeName = employee.EmployeeName,
                EntryDate = employee.EntryDate,
                DeptID = employee.DeptDepartment.Id,

                Birthday = employee.Birthday,
                EducationLevelCode = employee.EducationLevelCode,
                FirstName = employee.FirstName,
                LastName = employee.LastName,
                GenderCode = employee.GenderCode,
                GLAccountID = employee.GLAccountID,
                Grade = employee.Grade,
                IDCard = employee.IDCard,
                JobTitleCode = employee.JobTitleCode,
                LeaveDate = employee.LeaveDate,
                MarriageStatus = employee.MarriageStatus,
                OfficeAddressID = employee.OfficeAddressEntityAddress != null ? employee.OfficeAddressEntityAddress.Id : 0,
                ParentEmployeeID = (employee.ParentEmployee!=null? employee.ParentEmployee.Id:0),
                IsBottom = employee.IsBottom,
                EntityID=employee.Entity.Id,
               
                Status = employee.Status,
                StatusName = TELRAVIK.Framework.Configuration.GlobalSettings.Status[employee.Status],

                CreatedUserID = employee.CreatedUser.Id,
                CreatedDate = employee.CreatedDate,
                UpdatedUserID = employee.UpdatedUser.Id,
                UpdatedDate = employee.UpdatedDate
            };
        }

        /// <summary>
        /// Every reference object is read again from storage by Id, each through a newly created
        /// manager. So the result reflects stored related records, not objects the DTO could carry.
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.HR.EmployeeDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // A positive Id starts from the stored employee, so fields this method never assigns,
            // such as the audit users and dates, keep their saved values. An Id of 0 or below
            // gives a new, empty Employee.
            TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee domain = dto.Id > 0 ? (new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.EmployeeManager()).LoadById(dto.Id) : new TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee();
            domain.Id = dto.Id;
            domain.EmployeeCode = dto.EmployeeCode;
            domain.EmployeeName = dto.EmployeeName;
            domain.EntryDate = dto.EntryDate;
            domain.DeptDepartment = (new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager()).LoadById(dto.DeptID);

            domain.Birthday = dto.Birthday;
            domain.EducationLevelCode = dto.EducationLevelCode;
            domain.FirstName = dto.FirstName;
            domain.LastName = dto.LastName;
            domain.GenderCode = dto.GenderCode;
            domain.GLAccountID = dto.GLAccountID;
            domain.Grade = dto.Grade;
            domain.IDCard = dto.IDCard;
            domain.JobTitleCode = dto.JobTitleCode;
            domain.LeaveDate = dto.LeaveDate.HasValue? dto.LeaveDate:null;
            domain.MarriageStatus = dto.MarriageStatus;

            // A missing ParentEmployeeID is passed to LoadById as 0. This mirrors
            // ConvertDomainToDTO, which writes 0 for an employee without a parent.
            domain.ParentEmployee = (new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.EmployeeManager()).LoadById(dto.ParentEmployeeID ?? 0);
            domain.IsBottom = dto.IsBottom;
            domain.Status = dto.Status;

            domain.Entity = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager()).LoadById(dto.EntityID);
            // OfficeAddressID is passed as given, so the 0 that ConvertDomainToDTO writes for an
            // employee with no office address comes back here as LoadById(0).
            domain.OfficeAddressEntityAddress = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityAddressManager()).LoadById(dto.OfficeAddressID);
            
            return domain;
        }
    }
}
