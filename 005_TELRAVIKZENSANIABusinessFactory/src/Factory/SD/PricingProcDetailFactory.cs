/*
 * Converts pricing-procedure steps both ways between the PricingProcDetail data-access object and
 * PricingProcDetailDTO. A step's scalar settings are copied directly. Its CalcType and owning
 * PricingProc travel as Ids in the DTO and are loaded back by Id. The one-argument overloads
 * choose the target object and delegate to the two-argument overloads, which end by calling an
 * empty hook.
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
    public class PricingProcDetailFactory
    {
        #region Custom methods

        static void OnConvertDomainToDTOCompleted(PricingProcDetail domain, DTO.PricingProcDetailDTO dto)
        {
        }

        static void OnConvertDTOToDomainCompleted(DTO.PricingProcDetailDTO dto, PricingProcDetail domain)
        {
        }
        #endregion

        #region Convert methods

        public static DTO.PricingProcDetailDTO ConvertDomainToDTO(PricingProcDetail domain)
        {
            if (domain == null) return null;

            var dto = new DTO.PricingProcDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// CreatedUser, UpdatedUser, CalcType and PricingProc are all read without a null check, so
        /// each must be set or a NullReferenceException is thrown; this entity has no optional
        /// reference.
        /// </summary>
        public static void ConvertDomainToDTO(PricingProcDetail domain, DTO.PricingProcDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new DTO.PricingProcDetailDTO();

            dto.Id = domain.Id;
            dto.StepNo = domain.StepNo;
            dto.CalcMethod = domain.CalcMethod;
            dto.BaseStepNo = domain.BaseStepNo;
            dto.Modified = domain.Modified;
            dto.InputProtected = domain.InputProtected;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.CalcTypeID = domain.CalcType.Id;
            dto.PricingProcID = domain.PricingProc.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Items are mapped one to one in order. The source TotalRecordCount is carried over so
        /// that paged results keep their overall total.
        /// </summary>
        public static ZENSANIAList<DTO.PricingProcDetailDTO> ConvertDomainToDTO(ZENSANIAList<PricingProcDetail> lstDomain)
        {
            List<DTO.PricingProcDetailDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<DTO.PricingProcDetailDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static PricingProcDetail ConvertDTOToDomain(DTO.PricingProcDetailDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new step. Any other Id loads the stored step, so values that are not
            // mapped back, such as Id and the audit fields, are kept.
            var domain = dto.Id == 0 ? new PricingProcDetail() : new BOManager.PricingProcDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Only StepNo, CalcMethod, BaseStepNo, Modified, InputProtected and the two references are
        /// written. Id and the audit fields stay as they are on domain.
        /// </summary>
        public static void ConvertDTOToDomain(DTO.PricingProcDetailDTO dto, PricingProcDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new PricingProcDetail() : new BOManager.PricingProcDetailManager().LoadById(dto.Id);
            }
            domain.StepNo = dto.StepNo;
            domain.CalcMethod = dto.CalcMethod;
            domain.BaseStepNo = dto.BaseStepNo;
            domain.Modified = dto.Modified;
            domain.InputProtected = dto.InputProtected;
            // Both references are required, so LoadById is called for CalcTypeID and PricingProcID
            // on every conversion, each through a new manager.
            BOManager.CalcTypeManager CalcTypeMgr = new BOManager.CalcTypeManager();
            domain.CalcType = CalcTypeMgr.LoadById(dto.CalcTypeID);
            BOManager.PricingProcManager PricingProcMgr = new BOManager.PricingProcManager();
            domain.PricingProc = PricingProcMgr.LoadById(dto.PricingProcID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
