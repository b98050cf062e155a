/*
 * Converts pricing-procedure assignments both ways between the PricingProcAssign data-access
 * object and PricingProcAssignDTO. Toward the DTO, each referenced object is reduced to its Id.
 * Toward the domain, each Id is resolved through a manager's LoadById. The one-argument overloads
 * pick or create the target object and delegate the field copying to the two-argument overloads,
 * which end by calling an empty hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using DTO = TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using BO = TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using BOManager = TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    using BA = TELRAVIK.ZENSANIA.DataAccess.BA;
    public class PricingProcAssignFactory
    {
        #region Custom methods

        static void OnConvertDomainToDTOCompleted(PricingProcAssign domain, DTO.PricingProcAssignDTO dto)
        {
        }

        static void OnConvertDTOToDomainCompleted(DTO.PricingProcAssignDTO dto, PricingProcAssign domain)
        {
        }
        #endregion

        #region Convert methods

        public static DTO.PricingProcAssignDTO ConvertDomainToDTO(PricingProcAssign domain)
        {
            if (domain == null) return null;

            var dto = new DTO.PricingProcAssignDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// CreatedUser, UpdatedUser, OwnerEntity, OrderType and PricingProc are read without a null
        /// check and must be present. SalesEntity is the one optional reference.
        /// </summary>
        public static void ConvertDomainToDTO(PricingProcAssign domain, DTO.PricingProcAssignDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new DTO.PricingProcAssignDTO();

            dto.Id = domain.Id;
            // BPGroupID is a plain value on both sides, so it is copied directly and no BPGroup
            // object is loaded.
            dto.BPGroupID = domain.BPGroupID;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.OwnerEntityID = domain.OwnerEntity.Id;
            // A missing SalesEntity is sent as a null SalesEntityID rather than failing.
            dto.SalesEntityID = domain.SalesEntity != null ? (int?)domain.SalesEntity.Id : (int?)null;
            dto.OrderTypeID = domain.OrderType.Id;
            dto.PricingProcID = domain.PricingProc.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Keeps the source TotalRecordCount so that paging totals survive the conversion; a null
        /// item becomes a null DTO.
        /// </summary>
        public static ZENSANIAList<DTO.PricingProcAssignDTO> ConvertDomainToDTO(ZENSANIAList<PricingProcAssign> lstDomain)
        {
            List<DTO.PricingProcAssignDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<DTO.PricingProcAssignDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static PricingProcAssign ConvertDTOToDomain(DTO.PricingProcAssignDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new assignment. Otherwise the stored one is loaded, so the audit
            // fields that are not mapped back keep their values.
            var domain = dto.Id == 0 ? new PricingProcAssign() : new BOManager.PricingProcAssignManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Id and the audit users and dates are not written, so they stay as they are on the domain
        /// object passed in.
        /// </summary>
        public static void ConvertDTOToDomain(DTO.PricingProcAssignDTO dto, PricingProcAssign domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new PricingProcAssign() : new BOManager.PricingProcAssignManager().LoadById(dto.Id);
            }
            domain.BPGroupID = dto.BPGroupID;
            BA.ManagerObjects.EntityManager OwnerEntityMgr = new BA.ManagerObjects.EntityManager();
            domain.OwnerEntity = OwnerEntityMgr.LoadById(dto.OwnerEntityID);
            BA.ManagerObjects.EntityManager SalesEntityMgr = new BA.ManagerObjects.EntityManager();
            // Only SalesEntity checks HasValue. A null SalesEntityID clears the reference, while
            // an Id such as 3 loads entity 3.
            domain.SalesEntity = dto.SalesEntityID.HasValue ? SalesEntityMgr.LoadById(dto.SalesEntityID.Value) : null;
            BOManager.OrderTypeManager OrderTypeMgr = new BOManager.OrderTypeManager();
            // OrderTypeID and PricingProcID are looked up with no check, each through its own
            // manager.
            domain.OrderType = OrderTypeMgr.LoadById(dto.OrderTypeID);
            BOManager.PricingProcManager PricingProcMgr = new BOManager.PricingProcManager();
            domain.PricingProc = PricingProcMgr.LoadById(dto.PricingProcID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
