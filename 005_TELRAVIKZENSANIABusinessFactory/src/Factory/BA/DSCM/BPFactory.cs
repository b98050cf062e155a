/*
 * Converts business partner objects between domain and DTO form for plain, supplier and customer
 * partners. Domain-to-DTO methods flatten the owner, source and partner Entity references into ids
 * plus code, name and short name, and turn OriginalBP into a nullable id. DTO-to-domain methods
 * resolve those ids back into objects through the data-access managers. The plain version builds
 * or loads the BP itself, while the supplier and customer versions update a domain object the
 * caller passes in. GetBPGroupByBPID supplies the plain conversion with a group name by reloading
 * the partner as a customer or supplier.
 */
using System;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using DOBA = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using manager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.Factory.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.DSCM
{
    public class BPFactory
    {
        /// <summary>
        /// 转换 BP 的 BO 对象为 BP DTO 对象
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static DataTransferObjects.BA.BPDTO ConvertDomainToDTO(DOBA.BP domain)
        {
            if (domain == null) return null;
            // OwnerEntity, Entity and PartnerEntity are dereferenced without checks, so all three
            // must be set on the domain object.
            BPDTO dto = new BPDTO()
            {
                Id = domain.Id,
                OwnerEntityID = domain.OwnerEntity.Id,
                EntityID = domain.Entity.Id,
                PartnerEntityID = domain.PartnerEntity.Id
            };
            DOBA.Entity PartnerEntity = new DOBA.Entity();
            PartnerEntity = domain.PartnerEntity;
            // Partner code and names come from the same entity whose Id went into PartnerEntityID.
            dto.PartnerEntityCode = PartnerEntity.EntityCode;
            dto.PartnerEntityName = PartnerEntity.EntityName;
            dto.PartnerShortName = PartnerEntity.ShortName;
            dto.SourceEntityCode = domain.Entity.EntityCode;
            dto.SourceShortName = domain.Entity.ShortName;
            dto.SourceEntityName = domain.Entity.EntityName;
            // The group name is not held on BP itself: this call loads the partner again by the
            // same Id as a customer or supplier BP, depending on GlobalPRCode.
            dto.BPGroupName = BPFactory.GetBPGroupByBPID(domain.Id, domain.GlobalPRCode);
            dto.GlobalPRCode = domain.GlobalPRCode;
            dto.Status = domain.Status;
            dto.OriginalBPID = domain.OriginalBP != null ? (int?)domain.OriginalBP.Id : (int?)null;
            // A BP without an OriginalBP is marked primary; when one exists, isPrimary is left as
            // the DTO was constructed.
            if (!dto.OriginalBPID.HasValue)
            {
                //原始
                dto.isPrimary = true;
            }
            return dto;
        }

        /// <summary>
        /// 转换 BP 的 DTO 对象为 BP BO 对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static DOBA.BP ConvertDTOToDomain(BPDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new BP; otherwise the stored BP is loaded, and every reference below
            // is then reloaded from the ids in the DTO.
            DOBA.BP domain = dto.Id.Equals(0) ? new DOBA.BP() : new manager.BPManager().LoadById(dto.Id);
            domain.OwnerEntity = new manager.EntityManager().LoadById(dto.OwnerEntityID);
            domain.Entity = new manager.EntityManager().LoadById(dto.EntityID);
            domain.PartnerEntity = new manager.EntityManager().LoadById(dto.PartnerEntityID);
            domain.GlobalPRCode = dto.GlobalPRCode;
            domain.Status = dto.Status;
            // Unlike the supplier and customer versions, a missing OriginalBPID here clears
            // OriginalBP to null.
            domain.OriginalBP = dto.OriginalBPID.HasValue ? new manager.BPManager().LoadById(dto.OriginalBPID.Value) : null;
            return domain;
        }


        /// <summary>
        /// 转换 SupplierBP 的 BO 对象为 SupplierBP DTO 对象
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static DataTransferObjects.BA.DSCM.SupplierBPDTO ConvertSupplierBPDomainToDTO(DOBA.SupplierBP domain)
        {
            if (domain == null) return null;
            // Uses the same flattening as ConvertDomainToDTO, but BPGroupName and isPrimary are
            // not filled in here.
            DataTransferObjects.BA.DSCM.SupplierBPDTO dto = new DataTransferObjects.BA.DSCM.SupplierBPDTO()
            {
                Id = domain.Id,
                OwnerEntityID = domain.OwnerEntity.Id,
                EntityID = domain.Entity.Id,
                PartnerEntityID = domain.PartnerEntity.Id,
                PartnerShortName = domain.PartnerEntity.ShortName,
                PartnerEntityCode = domain.PartnerEntity.EntityCode,
                PartnerEntityName = domain.PartnerEntity.EntityName,
                SourceEntityCode = domain.Entity.EntityCode,
                SourceShortName = domain.Entity.ShortName,
                SourceEntityName = domain.Entity.EntityName,
                GlobalPRCode = domain.GlobalPRCode,
                Status = domain.Status,
                OriginalBPID = domain.OriginalBP != null ? (int?)domain.OriginalBP.Id : (int?)null,
            };
            // The nested supplier record is converted by SupplierFactory and attached as
            // BASupplier.
            dto.BASupplier = SupplierFactory.ConvertDomainToDTO(domain.BASupplier);
            return dto;
        }

        /// <summary>
        /// 转换 SupplierBP 的 DTO 对象为 SupplierBP BO 对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static DOBA.SupplierBP ConvertSupplierDTOToDomain(DOBA.SupplierBP domain, DataTransferObjects.BA.DSCM.SupplierBPDTO dto)
        {
            // Fills the domain object passed in and returns that same instance. A null dto returns
            // null and leaves the domain untouched, while a non-null dto requires a non-null
            // domain.
            if (dto == null) return null;
            // For an existing BP only the Id is copied, so the owner, source and partner entities
            // and GlobalPRCode stay as the domain already holds them. They are loaded from the DTO
            // only when Id is 0.
            if (!dto.Id.Equals(0))
            {
                domain.Id = dto.Id;
            }
            else
            {
                domain.OwnerEntity = new manager.EntityManager().LoadById(dto.OwnerEntityID);
                domain.Entity = new manager.EntityManager().LoadById(dto.EntityID);
                domain.PartnerEntity = new manager.EntityManager().LoadById(dto.PartnerEntityID);
                domain.GlobalPRCode = dto.GlobalPRCode;
            }

            // Status is taken from the DTO for both new and existing partners.
            domain.Status = dto.Status;
            // Without an OriginalBPID the existing OriginalBP is kept, not cleared.
            if (dto.OriginalBPID.HasValue)
            {
                domain.OriginalBP = new manager.BPManager().LoadById(dto.OriginalBPID.Value);
            }
            return domain;
        }

        /// <summary>
        /// 转换 CustomerBP 的 BO 对象为 CustomerBP DTO 对象
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static DataTransferObjects.BA.DSCM.CustomerBPDTO ConvertCustomerBPDomainToDTO(DOBA.CustomerBP domain)
        {
            if (domain == null) return null;
            // Mirrors the supplier conversion field for field; only the nested record differs.
            DataTransferObjects.BA.DSCM.CustomerBPDTO dto = new DataTransferObjects.BA.DSCM.CustomerBPDTO()
            {
                Id = domain.Id,
                OwnerEntityID = domain.OwnerEntity.Id,
                EntityID = domain.Entity.Id,
                PartnerEntityID = domain.PartnerEntity.Id,
                PartnerShortName = domain.PartnerEntity.ShortName,
                PartnerEntityCode = domain.PartnerEntity.EntityCode,
                PartnerEntityName = domain.PartnerEntity.EntityName,
                SourceEntityCode = domain.Entity.EntityCode,
                SourceShortName = domain.Entity.ShortName,
                SourceEntityName = domain.Entity.EntityName,
                GlobalPRCode = domain.GlobalPRCode,
                Status = domain.Status,
                OriginalBPID = domain.OriginalBP != null ? (int?)domain.OriginalBP.Id : (int?)null,
            };
            // The nested customer record goes through CustomerFactory and is attached as
            // BACustomer.
            dto.BACustomer = CustomerFactory.ConvertDomainToDTO(domain.BACustomer);
            return dto;
        }

        /// <summary>
        /// 转换 CustomerBP 的 DTO 对象为 CustomerBP BO 对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static DOBA.CustomerBP ConvertCustomerDTOToDomain(DOBA.CustomerBP domain, DataTransferObjects.BA.DSCM.CustomerBPDTO dto)
        {
            // Follows the same rules as ConvertSupplierDTOToDomain: an in-place update, an Id-only
            // copy for existing partners, and OriginalBP kept when no OriginalBPID is given.
            if (dto == null) return null;
            if (!dto.Id.Equals(0))
            {
                domain.Id = dto.Id;
            }
            else
            {
                domain.OwnerEntity = new manager.EntityManager().LoadById(dto.OwnerEntityID);
                domain.Entity = new manager.EntityManager().LoadById(dto.EntityID);
                domain.PartnerEntity = new manager.EntityManager().LoadById(dto.PartnerEntityID);
                domain.GlobalPRCode = dto.GlobalPRCode;
            }

            domain.Status = dto.Status;
            if (dto.OriginalBPID.HasValue)
            {
                domain.OriginalBP = new manager.BPManager().LoadById(dto.OriginalBPID.Value);
            }
            return domain;
        }


        /// <summary>
        /// 通过BPID和GlobalPRCode得到BPGroupName
        /// </summary>
        /// <param name="bpID"></param>
        /// <param name="globalPRCode"></param>
        /// <returns></returns>
        public static string GetBPGroupByBPID(int bpID, int globalPRCode)
        {
            manager.BPGroupManager bpgroupManager = new manager.BPGroupManager();
            string bpgroupName = string.Empty;
            // Chooses the store by globalPRCode. The Customer code reads the CustomerBP's
            // BACustomer group, the Supplier code reads the SupplierBP's BASupplier group, and any
            // other code returns an empty string. For example, a supplier partner whose BASupplier
            // has no BPGroup also yields an empty string.
            if (globalPRCode == (int)GlobalPRCode.Customer)
            {
                manager.CustomerBPManager customerBPManager = new manager.CustomerBPManager();
                DOBA.CustomerBP customerBP = customerBPManager.LoadById(bpID);
                // The loaded CustomerBP and its BACustomer are used directly; only a missing
                // BPGroup falls back to the empty name.
                if (customerBP.BACustomer.BPGroup != null)
                {
                    bpgroupName = customerBP.BACustomer.BPGroup.BPGroupName;
                }
                return bpgroupName;
            }
            else if (globalPRCode == (int)GlobalPRCode.Supplier)
            {
                manager.SupplierBPManager supplierBPManager = new manager.SupplierBPManager();
                DOBA.SupplierBP supplierBP = supplierBPManager.LoadById(bpID);
                if (supplierBP.BASupplier.BPGroup != null)
                {
                    bpgroupName = supplierBP.BASupplier.BPGroup.BPGroupName;
                }
                return bpgroupName;
            }
            return bpgroupName;
        }

    }
}
