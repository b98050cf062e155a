/*
 * Converts inventory adjustment records between the data-access InvAdjustment object and
 * InvAdjustmentDTO, in both directions and for either a single object or a ZENSANIAList page. The
 * one-argument overloads create the target and pass it to the two-argument overloads, which copy
 * the scalar fields and then resolve the related objects. Toward the DTO, related objects become
 * their ids plus display names. Coming back, each id is reloaded through its manager, and a null
 * optional id clears that relation. Each direction ends by calling its OnConvert...Completed hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    public class InvAdjustmentFactory
    {
        #region OnConvertDomainToDTOCompleted(InvAdjustment domain, InvAdjustmentDTO dto)
        /// <summary>
        /// Fills the display-only names after the ids are copied. The storage area and partner
        /// names stay unset when their relation is null, but CreatedUser is read without a check,
        /// so a domain object without a creator throws here.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InvAdjustment domain, InvAdjustmentDTO dto)
        {
            if (domain.StorageArea != null)
            {
                dto.StorageAreaName = domain.StorageArea.StorageAreaName;
            }
            dto.CreatedUserName = domain.CreatedUser.UserName;
            if (domain.PartnerEntity != null)
            {
                dto.PartnerName = domain.PartnerEntity.EntityName;
            }
        }
        #endregion
        #region OnConvertDTOToDomainCompleted(InvAdjustmentDTO dto, InvAdjustment domain)
        /// <summary>
        /// Empty hook that runs at the end of DTO-to-domain conversion. Nothing extra is copied
        /// back, so StorageAreaName, CreatedUserName and PartnerName on the DTO never reach the
        /// domain object.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(InvAdjustmentDTO dto, InvAdjustment domain)
        {
        }
        #endregion
        #region ConvertDomainToDTO(InvAdjustment domain)
        /// <summary>
        /// Returns null for a null input rather than an empty DTO, so callers must check the
        /// result.
        /// </summary>
        public static InvAdjustmentDTO ConvertDomainToDTO(InvAdjustment domain)
        {
            if (domain == null)
            {
                return null;
            }
            InvAdjustmentDTO dto = new InvAdjustmentDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        #endregion
        #region ConvertDomainToDTO(InvAdjustment domain, InvAdjustmentDTO dto)
        public static void ConvertDomainToDTO(InvAdjustment domain, InvAdjustmentDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InvAdjustmentDTO();
            }
            dto.Id = domain.Id;
            dto.InvAdjustmentCode = domain.InvAdjustmentCode;
            dto.ReferenceNo = domain.ReferenceNo;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.AdjustReason = domain.AdjustReason;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.PrintNum = domain.PrintNum;
            // UpdatedUser, CreatedUser and Entity are required: a null on any of them throws. The
            // three optional relations below map a null to a null id instead.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;
            dto.PartnerEntityID = domain.PartnerEntity == null ? (int?)null : domain.PartnerEntity.Id;
            dto.StorageAreaID = domain.StorageArea == null ? (int?)null : domain.StorageArea.Id;
            dto.DeptID = domain.Department == null ? (int?)null : domain.Department.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        #endregion
        #region ConvertDomainToDTO(ZENSANIAList<InvAdjustment> lstDomain)
        public static ZENSANIAList<InvAdjustmentDTO> ConvertDomainToDTO(ZENSANIAList<InvAdjustment> lstDomain)
        {
            // Each item is converted on its own, and a null item gives a null entry rather than
            // being dropped. TotalRecordCount comes from the source list, not from the converted
            // item count, so a page of 20 items out of 350 still reports 350.
            List<InvAdjustmentDTO> lstReturn = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InvAdjustmentDTO>(lstReturn) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
        #region ConvertDTOToDomain(InvAdjustmentDTO dto)
        public static InvAdjustment ConvertDTOToDomain(InvAdjustmentDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // An Id of 0 marks an unsaved record and gets a fresh object. Any other Id loads the
            // stored record, so the fields that are not copied back keep their stored values.
            // These include the created and updated users and dates.
            InvAdjustment domain = object.Equals(dto.Id, 0) ? new InvAdjustment() : new InvAdjustmentManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        #endregion
        #region ConvertDTOToDomain(InvAdjustmentDTO dto, InvAdjustment domain)
        public static void ConvertDTOToDomain(InvAdjustmentDTO dto, InvAdjustment domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = object.Equals(dto.Id, 0) ? new InvAdjustment() : new InvAdjustmentManager().LoadById(dto.Id);
            }
            domain.InvAdjustmentCode = dto.InvAdjustmentCode;
            domain.ReferenceNo = dto.ReferenceNo;
            domain.MMTypeCode = dto.MMTypeCode;
            domain.AdjustReason = dto.AdjustReason;
            domain.DocumentDate = dto.DocumentDate;
            domain.PostDate = dto.PostDate;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            domain.PrintNum = dto.PrintNum;
            // Each related object is rebuilt from its id by a new manager. Entity is always
            // loaded, while a null partner, storage area or department id sets that relation to
            // null.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.PartnerEntity = dto.PartnerEntityID.HasValue ? new EntityManager().LoadById(dto.PartnerEntityID.Value) : null;
            domain.StorageArea = dto.StorageAreaID.HasValue ? new StorageAreaManager().LoadById(dto.StorageAreaID.Value) : null;
            domain.Department = dto.DeptID.HasValue ? new DepartmentManager().LoadById(dto.DeptID.Value) : null;
            OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
