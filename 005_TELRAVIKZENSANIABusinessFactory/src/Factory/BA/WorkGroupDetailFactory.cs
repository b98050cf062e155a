namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    #region Namespaces.

    using System;
    using System.Linq;
    using System.Collections.Generic;

    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using TELRAVIK.Framework.Common.Collections;

    #endregion

    /// <summary>
    /// Factory for work group detail.
    /// </summary>
    public class WorkGroupDetailFactory
    {
        #region ConvertWorkGroupDetailDomainToWorkGroupDetailDTO.

        /// <summary>
        /// Converts to WorkGroupDetaildto from WorkGroupDetail.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static WorkGroupDetailDTO ConvertDomainToDTO(WorkGroupDetail domain)
        {
            // Returns null for a null domain. Otherwise it fills a new DTO through the
            // two-argument overload.
            if (domain == null)
            {
                return null;
            }
            else
            {
                WorkGroupDetailDTO dto = new WorkGroupDetailDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
        }

        /// <summary>
        /// Called when [update work group detail domain to work group detail dto].
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(WorkGroupDetail domain, WorkGroupDetailDTO dto)
        {
            if (domain == null)
            {
                return;
            }
            else
            {
                if (dto == null)
                {
                    dto = new WorkGroupDetailDTO();
                }

                dto.Id = domain.Id;
                dto.Comments = domain.Comments;

                // Contact and WorkGroup must both be set, or these lines throw. Only their Ids are
                // carried in the DTO.
                dto.ContactID = domain.Contact.Id;

                dto.WorkGroupID = domain.WorkGroup.Id;

                // Runs after every field is copied, so anything added to the hook sees a fully
                // populated DTO.
                OnConvertDomainToDTOCompleted(domain, dto);
            }
        }

        /// <summary>
        /// Converts to WorkGroupDetaildto from WorkGroupDetail.
        /// </summary>
        /// <param name="lstDomain">The list of domains.</param>
        /// <returns></returns>
        public static ZENSANIAList<WorkGroupDetailDTO> ConvertDomainToDTO(ZENSANIAList<WorkGroupDetail> lstDomain)
        {
            // Produces one DTO per item in the page's order, and a null item maps to a null entry.
            // The list itself must not be null.
            List<WorkGroupDetailDTO> lstConvertedDTO = lstDomain.Items.Select<WorkGroupDetail, WorkGroupDetailDTO>(p =>
            {
                return WorkGroupDetailFactory.ConvertDomainToDTO(p);
            }).ToList();

            // TotalRecordCount is carried over unchanged, so callers still see the total across
            // all pages and not just this page's count.
            return new ZENSANIAList<WorkGroupDetailDTO>(lstConvertedDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// called after the building of domain has been completed.
        /// </summary>
        /// <param name="domain">The domain object.</param>
        /// <param name="dto">The dto object.</param>
        private static void OnConvertDomainToDTOCompleted(WorkGroupDetail domain, WorkGroupDetailDTO dto)
        {
        }

        #endregion

        #region ConvertWorkGroupDetailDTOToWorkGroupDetailDomain.

        /// <summary>
        /// Converts to WorkGroupDetail from WorkGroupDetaildto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static WorkGroupDetail ConvertDTOToDomain(WorkGroupDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            else
            {
                // Id 0 creates a new detail. Any other Id loads the stored one, so fields the DTO
                // does not carry keep their stored values.
                WorkGroupDetail domain = dto.Id.Equals(0) ? new WorkGroupDetail() : new WorkGroupDetailManager().LoadById(dto.Id);
                ConvertDTOToDomain(dto, domain);
                return domain;
            }
        }

        /// <summary>
        /// Called when [update work group detail dto to work group detail domain].
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(WorkGroupDetailDTO dto, WorkGroupDetail domain)
        {
            if (dto == null)
            {
                return;
            }
            else
            {
                
                if (domain == null)
                {
                    domain = dto.Id.Equals(0) ? new WorkGroupDetail() : new WorkGroupDetailManager().LoadById(dto.Id);
                }


                // Id is not copied. The domain keeps the identity it was created or loaded with.
                domain.Comments = dto.Comments;

                // Both links are reloaded from their Ids on every call, 0 included, and replace
                // the objects the domain held.
                domain.Contact = new ContactManager().LoadById(dto.ContactID);

                domain.WorkGroup = new WorkGroupManager().LoadById(dto.WorkGroupID);

                // Runs last, so the hook sees the domain with every DTO value already applied.
                OnConvertDTOToDomainCompleted(dto, domain);
            }
 
        }

      
        /// <summary>
        /// called after building of domain has been completed.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        private static void OnConvertDTOToDomainCompleted(WorkGroupDetailDTO dto, WorkGroupDetail domain)
        {
        }

        #endregion
    }
}
