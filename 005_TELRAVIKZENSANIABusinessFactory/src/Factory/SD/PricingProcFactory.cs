/*
 * Converts pricing procedures both ways between the PricingProc data-access object and
 * PricingProcDTO. Toward the DTO it also adds the creating user's name, which exists only for
 * display. Toward the domain it copies the code and description and loads the owning Entity by Id.
 * The one-argument overloads pick the target object and delegate to the two-argument overloads,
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
    public class PricingProcFactory
    {
        #region Custom methods

        static void OnConvertDomainToDTOCompleted(PricingProc domain, DTO.PricingProcDTO dto)
        {
        }

        static void OnConvertDTOToDomainCompleted(DTO.PricingProcDTO dto, PricingProc domain)
        {
        }
        #endregion

        #region Convert methods

        public static DTO.PricingProcDTO ConvertDomainToDTO(PricingProc domain)
        {
            if (domain == null) return null;

            var dto = new DTO.PricingProcDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// CreatedUser, UpdatedUser and Entity are read without a null check, so each must be set.
        /// </summary>
        public static void ConvertDomainToDTO(PricingProc domain, DTO.PricingProcDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new DTO.PricingProcDTO();

            dto.Id = domain.Id;
            dto.PricingProcCode = domain.PricingProcCode;
            dto.Description = domain.Description;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreateUserName comes from CreatedUser.UserName and is only read outward.
            // ConvertDTOToDomain never reads it, so changing it on the DTO has no effect.
            dto.CreateUserName = domain.CreatedUser.UserName;
            dto.EntityID = domain.Entity.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Each PricingProc becomes one DTO in the same order, and the source TotalRecordCount is
        /// kept for paging.
        /// </summary>
        public static ZENSANIAList<DTO.PricingProcDTO> ConvertDomainToDTO(ZENSANIAList<PricingProc> lstDomain)
        {
            List<DTO.PricingProcDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<DTO.PricingProcDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static PricingProc ConvertDTOToDomain(DTO.PricingProcDTO dto)
        {
            if (dto == null) return null;
            // Id 0 yields a new PricingProc. Otherwise the stored one is loaded, so its Id and
            // audit fields are kept.
            var domain = dto.Id == 0 ? new PricingProc() : new BOManager.PricingProcManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Only PricingProcCode, Description and Entity are written. Everything else on domain is
        /// left as it was.
        /// </summary>
        public static void ConvertDTOToDomain(DTO.PricingProcDTO dto, PricingProc domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new PricingProc() : new BOManager.PricingProcManager().LoadById(dto.Id);
            }
            domain.PricingProcCode = dto.PricingProcCode;
            domain.Description = dto.Description;
            // EntityID is always looked up by LoadById with no check, and the result is stored
            // as-is.
            BA.ManagerObjects.EntityManager EntityMgr = new BA.ManagerObjects.EntityManager();
            domain.Entity = EntityMgr.LoadById(dto.EntityID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
