/*
 * Maps inspection domain objects to and from their DTOs. Domain-to-DTO copies the scalar fields
 * and reduces the linked user, entity, item and inspection solution objects to ids. It also adds
 * display values taken from those objects and from separate department and employee loads.
 * DTO-to-domain starts a new Inspection when Id is 0 and otherwise loads the stored one. It then
 * overwrites the editable fields and reloads the entity, item and inspection solution by id. Both
 * directions finish by calling an empty completion hook.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;

    public class InspectionFactory
    {
        private static void OnConvertDomainToDTOCompleted(Inspection domain, InspectionDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(InspectionDTO dto, Inspection domain)
        {
        }

        /// <summary>
        /// Null input gives null; otherwise a new DTO is filled in by the overload below.
        /// </summary>
        public static InspectionDTO ConvertDomainToDTO(Inspection domain)
        {
            if (domain == null)
            {
                return null;
            }
            var dto = new InspectionDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the given DTO in place. CreatedUser, UpdatedUser, Entity, Item, Item.StdItem and
        /// InspectionSolution are all dereferenced, so each must be set on the domain object.
        /// </summary>
        public static void ConvertDomainToDTO(Inspection domain, InspectionDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InspectionDTO();
            }

            dto.Id = domain.Id; 
            dto.InspectionType = domain.InspectionType; 
            dto.InspectionMethod = domain.InspectionMethod; 
            dto.InspectionCode = domain.InspectionCode; 
            dto.DocumentDate = domain.DocumentDate; 
            dto.StartDate = domain.StartDate; 
            dto.EndDate = domain.EndDate; 
            dto.RelatedDocType = domain.RelatedDocType; 
            dto.RelatedDocCode = domain.RelatedDocCode; 
            dto.RelatedDocID = domain.RelatedDocID; 
            dto.RelatedDocDetailID = domain.RelatedDocDetailID; 
            dto.DeptID = domain.DeptID; 
            dto.EmpID = domain.EmpID; 
            dto.Comments = domain.Comments; 
            dto.UMCode = domain.UMCode;
            dto.LotNo = domain.LotNo; 
            dto.InspectionQty = domain.InspectionQty;
            dto.Status = domain.Status; 
            dto.UpdatedUserID = domain.UpdatedUser.Id; 
            dto.CreatedUserID = domain.CreatedUser.Id; 
            dto.CreatedDate = domain.CreatedDate; 
            dto.UpdatedDate = domain.UpdatedDate; 
            dto.EntityID = domain.Entity.Id; 
            dto.ItemID = domain.Item.Id; 
            dto.InspectionSolutionID = domain.InspectionSolution.Id;

            // Names and codes are copied from the linked objects, so the DTO can show them without
            // further loads.
            dto.CreatedUserName = domain.CreatedUser.UserName;
            dto.UpdatedUserName = domain.UpdatedUser.UserName;
            dto.InspectionSolutionCode = domain.InspectionSolution.InspectionSolutionCode;
            dto.InspectionSolutionName = domain.InspectionSolution.InspectionSolutionName;
            dto.RelatedDocType = domain.RelatedDocType;
            dto.RelatedDocID = domain.RelatedDocID;
            dto.RelatedDocDetailID = domain.RelatedDocDetailID;
            dto.RelatedDocCode = domain.RelatedDocCode;
            dto.ItemCode = domain.Item.ItemCode;
            dto.ItemName = domain.Item.StdItem.ItemName;
            dto.StdItemId = domain.Item.StdItem.Id;

            // The department is loaded separately by DeptID. A null result, or a department whose
            // Id is 0, gives an empty DeptName instead of a name.
            var departmentManager = new DepartmentManager();
            var department = departmentManager.LoadById(domain.DeptID);
            if (department != null && department.Id != 0)
            {
                dto.DeptName = department.DeptName;
            }
            else
            {
                dto.DeptName = string.Empty;
            }
            // EmpID is nullable. A null EmpID and an employee that is not found both leave EmpName
            // as an empty string, and only a found employee supplies EmployeeName.
            if (domain.EmpID != null)
            {
                var employeeManager = new EmployeeManager();
                var employee = employeeManager.LoadById(domain.EmpID.Value);
                if (employee != null)
                {
                    dto.EmpName = employee.EmployeeName;
                }
                else
                {
                    dto.EmpName = string.Empty;
                }
            }
            else
            {
                dto.EmpName = string.Empty;
            }
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts each element in order and carries TotalRecordCount across, so paging totals
        /// stay intact.
        /// </summary>
        public static ZENSANIAList<InspectionDTO> ConvertDomainToDTO(ZENSANIAList<Inspection> lstDomain)
        {
            var dtos = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InspectionDTO>(dtos) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static Inspection ConvertDTOToDomain(InspectionDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Id 0 creates a new Inspection. Any other Id, for example 7, loads the stored record
            // with LoadById(7) before the DTO values are applied.
            var domain = Equals(dto.Id, 0) ? new Inspection() : new InspectionManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Writes the editable fields back. Id, the audit users and dates, and display-only values
        /// such as DeptName, EmpName and ItemName are not copied back.
        /// </summary>
        public static void ConvertDTOToDomain(InspectionDTO dto, Inspection domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new Inspection() : new InspectionManager().LoadById(dto.Id);
            }

            domain.InspectionType = dto.InspectionType; 
            domain.InspectionMethod = dto.InspectionMethod; 
            domain.InspectionCode = dto.InspectionCode; 
            domain.DocumentDate = dto.DocumentDate; 
            domain.StartDate = dto.StartDate; 
            domain.EndDate = dto.EndDate;
            domain.RelatedDocType = dto.RelatedDocType;
            domain.RelatedDocCode = dto.RelatedDocCode;
            domain.RelatedDocID = dto.RelatedDocID;
            domain.RelatedDocDetailID = dto.RelatedDocDetailID;
            domain.DeptID = dto.DeptID;
            domain.EmpID = dto.EmpID;
            domain.Comments = dto.Comments;
            domain.UMCode = dto.UMCode; 
            domain.LotNo = dto.LotNo; 
            domain.InspectionQty = dto.InspectionQty;
            domain.Status = dto.Status;
            
            {
                // The entity, item and inspection solution are reloaded by their DTO ids, each
                // through a new manager instance, instead of being built from the DTO.
                var manager = new EntityManager();
                domain.Entity = manager.LoadById(dto.EntityID);
            }
            {
                var manager = new ItemManager();
                domain.Item = manager.LoadById(dto.ItemID);
            }
            {
                var manager = new InspectionSolutionManager();
                domain.InspectionSolution = manager.LoadById(dto.InspectionSolutionID);
            }
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
