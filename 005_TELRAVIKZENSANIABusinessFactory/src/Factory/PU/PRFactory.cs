/*
 * Converts purchase requests between the PR domain object and PRDTO, singly and as paged lists.
 * Domain-to-DTO copies the scalar fields and reduces each related entity, department, employee,
 * type and user to its Id. The completion hook then adds display names and codes taken from those
 * same related objects. DTO-to-domain creates a new PR or loads the stored one by Id, copies the
 * scalars back and reloads each relation by Id through its manager. The buyer and purchase
 * entities are optional and travel as nullable Ids; the other relations are read without null
 * checks.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRFactory
    {
        /// <summary>
        /// Fills the display-only fields after the Id mapping; it is called from the two-argument
        /// ConvertDomainToDTO. PurchaseEntity is the only relation checked here, so Entity, PRType,
        /// CreatedUser, PRDeptDepartment, PREmployee and ShipToEntity must all be set.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto)
        {
            dto.EntityName = domain.Entity.EntityName;
            if (domain.PurchaseEntity != null)
            {
                // PurchaseEntityID was already set in the main mapping. It is written again here
                // with the same value, alongside the entity's name and code.
                dto.PurchaseEntityID = domain.PurchaseEntity.Id;
                dto.PurchaseEntityName = domain.PurchaseEntity.EntityName;
                dto.PurchaseEntityCode = domain.PurchaseEntity.EntityCode;
            }
            dto.PRTypeName = domain.PRType.PRTypeName;
            dto.CreatedUserName = domain.CreatedUser.UserName;
            dto.PRDeptName = domain.PRDeptDepartment.DeptName;
            dto.PREmployeeName = domain.PREmployee.EmployeeName;
            dto.ShipToName = domain.ShipToEntity.EntityName;
            dto.ShipToCode = domain.ShipToEntity.EntityCode;
        }

        /// <summary>
        /// Hook with an empty body, run after the domain object is filled.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain)
        {
        }

        /// <summary>
        /// Summary for ConvertDomainToDTO
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain)
        {
            //check and return if null
            if (domain == null)
            {
                // A null PR maps to a null DTO.
                return null;
            }

            TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO();
            // The new DTO is filled by the two-argument overload, which also runs the display-name
            // hook.
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto)
        {
            //check and return if null
            if (domain == null)
            {
                dto = null;
                return;
            }

            //check if dto is null and create a new object
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO();
            }

            dto.Id = domain.Id;
            dto.PRCode = domain.PRCode;
            dto.PurchaseMethod = domain.PurchaseMethod;
            dto.ReferenceNo = domain.ReferenceNo;
            dto.PRReasonType = domain.PRReasonType;
            dto.DocumentDate = domain.DocumentDate;
            dto.RequestDate = domain.RequestDate;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // An optional relation becomes a nullable Id. With no BuyerEntity, BuyerID is null;
            // otherwise it is that entity's Id, for example 7.
            dto.BuyerID = (domain.BuyerEntity != null) ? domain.BuyerEntity.Id : (int?)null;
            // The remaining relations are dereferenced directly, so each must be present on the
            // PR.
            dto.EntityID = domain.Entity.Id;
            dto.PurchaseEntityID = (domain.PurchaseEntity != null) ? domain.PurchaseEntity.Id : (int?)null;
            dto.ShipToID = domain.ShipToEntity.Id;
            dto.PRDeptID = domain.PRDeptDepartment.Id;
            dto.PREmployeeID = domain.PREmployee.Id;
            dto.PRTypeID = domain.PRType.Id;

            // Must run after the Id mapping, because the hook fills names from the same related
            // objects.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR> lstDomain)
        {
            // A null element in Items becomes a null DTO entry.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO>();
            // TotalRecordCount is carried over so paging totals stay correct for the caller.
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Summary for ConvertDTOToDomain
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto)
        {
            //check and return if null
            if (dto == null)
            {
                return null;
            }

            // Id 0 creates a new PR. Any other Id loads the stored PR through PRManager, so the
            // fields below update it in place.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.PRDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR domain)
        {
            //check and return if null
            if (dto == null)
            {
                domain = null;
                return;
            }

            //check if domain is null and create a new object
            if (domain == null)
            {
                domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PR() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRManager().LoadById(dto.Id);
            }

            // Id and the created and updated audit fields are not taken from the DTO. They stay as
            // they are on the new or loaded PR.
            domain.PRCode = dto.PRCode;
            domain.PurchaseMethod = dto.PurchaseMethod;
            domain.ReferenceNo = dto.ReferenceNo;
            domain.PRReasonType = dto.PRReasonType;
            domain.DocumentDate = dto.DocumentDate;
            domain.RequestDate = dto.RequestDate;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            // A null BuyerID clears BuyerEntity instead of triggering a lookup, so a PR without a
            // buyer round-trips without one. The same rule applies to PurchaseEntityID two lines
            // below.
            domain.BuyerEntity = (dto.BuyerID != null) ? new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.BuyerID.Value) : null;
            // Each required relation is reloaded through its own manager instance, so a call
            // performs up to seven lookups.
            domain.Entity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.EntityID);
            domain.PurchaseEntity = (dto.PurchaseEntityID != null) ? new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.PurchaseEntityID.Value) : null;
            domain.ShipToEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.ShipToID);
            domain.PRDeptDepartment = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager().LoadById(dto.PRDeptID);
            domain.PREmployee = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.EmployeeManager().LoadById(dto.PREmployeeID);
            domain.PRType = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeManager().LoadById(dto.PRTypeID);

            // Runs after all fields and relations are assigned.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
