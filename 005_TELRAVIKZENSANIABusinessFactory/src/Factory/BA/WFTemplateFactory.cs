/*
 * Maps workflow templates between the domain object and its transfer object, in both directions.
 * This covers name, version, content, layout, rules, status and the audit users and dates. Each
 * one-argument method returns null for null input; otherwise it creates the target and hands it to
 * the two-argument overload that copies each field. User references are flattened to numeric IDs,
 * with 0 meaning no user. On the way back, 0 becomes null and any other ID is reloaded through the
 * user manager, so a round trip keeps an absent user absent. Coming in, an Id of 0 starts a new
 * template, and a non-zero Id loads the stored one first.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class WFTemplateFactory
    {
        /// <summary>
        /// Converts to WFTemplatedto from WFTemplate.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static WFTemplateDTO ConvertDomainToDTO(WFTemplate domain)
        {
            if (domain == null)
            {
                return null;
            }
            else
            {
                WFTemplateDTO dto = new WFTemplateDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
        }

        /// <summary>
        /// Called when [update WFTemplate domain to WFTemplate dto].
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(WFTemplate domain, WFTemplateDTO dto)
        {
            if (domain == null)
            {
                return;
            }
            else
            {
                if (dto == null)
                {
                    dto = new WFTemplateDTO();
                }

                dto.Id = domain.Id;
                dto.EntityID = domain.EntityID;
                dto.MsgTypeCode = domain.MsgTypeCode;
                dto.TemplateName = domain.TemplateName;
                dto.TemplateVersion = domain.TemplateVersion;
                dto.TemplateContent = domain.TemplateContent;
                dto.TemplateLayout = domain.TemplateLayout;
                dto.TemplateRules = domain.TemplateRules;
                dto.Status = domain.Status;
                // A missing creator maps to 0 instead of throwing. For example, a null CreatedUser
                // gives CreatedUserID 0, which ConvertDTOToDomain turns back into null.
                dto.CreatedUserID = domain.CreatedUser == null ? 0 : domain.CreatedUser.Id;
                dto.UpdatedUserID = domain.UpdatedUser == null ? 0 : domain.UpdatedUser.Id;
                // Both audit dates are copied as they are. Nothing in this mapping stamps the
                // current time.
                dto.CreatedDate = domain.CreatedDate;
                dto.UpdatedDate = domain.UpdatedDate;              
            }

        }

        /// <summary>
        /// Converts to WFTemplate from WFTemplatedto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static WFTemplate ConvertDTOToDomain(WFTemplateDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            else
            {
                // Id 0 builds an empty template. Any other Id, such as 7, loads template 7, and
                // the overload below then replaces its stored state field by field.
                WFTemplate domain = dto.Id.Equals(0) ? new WFTemplate() : new WFTemplateManager().LoadById(dto.Id);
                ConvertDTOToDomain(dto, domain);
                return domain;
            }
        }

        /// <summary>
        /// Called when [update WFTemplate dto to WFTemplate domain].
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(WFTemplateDTO dto, WFTemplate domain)
        {
            if (dto == null)
            {
                return;
            }
            else
            {                
                if (domain == null)
                {
                    domain = dto.Id.Equals(0) ? new WFTemplate() : new WFTemplateManager().LoadById(dto.Id);
                }

                // Id stays as set by the create or load step; only the remaining fields come from
                // the DTO.
                domain.EntityID = dto.EntityID;
                domain.MsgTypeCode = dto.MsgTypeCode;
                domain.TemplateName = dto.TemplateName;
                domain.TemplateVersion = dto.TemplateVersion;
                domain.TemplateContent = dto.TemplateContent;
                domain.TemplateLayout = dto.TemplateLayout;
                domain.TemplateRules = dto.TemplateRules;
                domain.Status = dto.Status;
                // Each non-zero user ID triggers a separate UserManager lookup. For example,
                // CreatedUserID 5 with UpdatedUserID 0 gives a loaded creator and a null updater.
                domain.CreatedUser = dto.CreatedUserID==0 ? null : new UserManager().LoadById(dto.CreatedUserID);
                domain.UpdatedUser = dto.UpdatedUserID == 0 ? null : new UserManager().LoadById(dto.UpdatedUserID);
                // The DTO's dates replace the stored values unconditionally. This includes
                // CreatedDate on an existing template.
                domain.CreatedDate = dto.CreatedDate;
                domain.UpdatedDate = dto.UpdatedDate;
                
            }
        }
    }
}
