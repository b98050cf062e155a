/*
 * Maps workflow instance details between the stored domain object and its transfer object, in both
 * directions. Each one-argument method returns null for null input. Otherwise it passes the work
 * to the two-argument overload, which copies the fields one at a time. The template link travels
 * only as an identifier: going out it is read from the loaded template, and coming in it is looked
 * up again through the template manager. Coming in, an Id of 0 gives a fresh domain object, and
 * any other Id loads the stored record before its fields are overwritten.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class WFInstanceDetailFactory
    {
        /// <summary>
        /// Converts to WFInstanceDetaildto from WFInstanceDetail.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static WFInstanceDetailDTO ConvertDomainToDTO(WFInstanceDetail domain)
        {
            if (domain == null)
            {
                return null;
            }
            else
            {
                // The new DTO is created here, so the two-argument overload only has to fill it.
                WFInstanceDetailDTO dto = new WFInstanceDetailDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
        }

        /// <summary>
        /// Called when [update WFInstanceDetail domain to WFInstanceDetail dto].
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(WFInstanceDetail domain, WFInstanceDetailDTO dto)
        {
            if (domain == null)
            {
                return;
            }
            else
            {
                if (dto == null)
                {
                    dto = new WFInstanceDetailDTO();
                }

                dto.Id = domain.Id;
                dto.InstanceId = domain.InstanceId;
                dto.MsgTypeCode = domain.MsgTypeCode;
                dto.DocTypeCode = domain.DocTypeCode;
                dto.DocumentID = domain.DocumentID;
                dto.DocumentCode = domain.DocumentCode;
                dto.Status = domain.Status;
                dto.RequesterID = domain.RequesterID;
                // WFTemplate must be set on the domain object. A null template throws
                // NullReferenceException here, because there is no fallback to 0 as there is for
                // the template factory's user fields.
                dto.WFTemplateID = domain.WFTemplate.Id;
                
            }

        }

        /// <summary>
        /// Converts to WFInstanceDetail from WFInstanceDetaildto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static WFInstanceDetail ConvertDTOToDomain(WFInstanceDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            else
            {
                // Id 0 marks an unsaved record, so a new object is created. Any other value, such
                // as 42, loads record 42, so the copy below updates that record instead of
                // building a second one.
                WFInstanceDetail domain = dto.Id.Equals(0) ? new WFInstanceDetail() : new WFInstanceDetailManager().LoadById(dto.Id);
                ConvertDTOToDomain(dto, domain);
                return domain;
            }
        }

        /// <summary>
        /// Called when [update WFInstanceDetail dto to WFInstanceDetail domain].
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(WFInstanceDetailDTO dto, WFInstanceDetail domain)
        {
            if (dto == null)
            {
                return;
            }
            else
            {
                
                if (domain == null)
                {
                    domain = dto.Id.Equals(0) ? new WFInstanceDetail() : new WFInstanceDetailManager().LoadById(dto.Id);
                }

                // Id is not copied. The object's identity comes from the create or load step
                // above, and only the descriptive fields are taken from the DTO.
                domain.InstanceId = dto.InstanceId;
                domain.MsgTypeCode = dto.MsgTypeCode;
                domain.DocTypeCode = dto.DocTypeCode;
                domain.DocumentID = dto.DocumentID;
                domain.DocumentCode = dto.DocumentCode;
                domain.Status = dto.Status;
                domain.RequesterID = dto.RequesterID;
                // The template is looked up by WFTemplateID on every call, with no check for 0.
                // The result for an unset ID depends on the manager's LoadById.
                domain.WFTemplate = new WFTemplateManager().LoadById(dto.WFTemplateID);
                
            }
        }
    }
}
