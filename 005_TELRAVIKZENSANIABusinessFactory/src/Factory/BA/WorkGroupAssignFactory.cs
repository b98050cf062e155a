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
    /// Factory for work group assign.
    /// </summary>
    public class WorkGroupAssignFactory
    {
        #region ConvertWorkGroupAssignDomainToWorkGroupAssignDTO.

        /// <summary>
        /// Converts to WorkGroupAssigndto from WorkGroupAssign.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static WorkGroupAssignDTO ConvertDomainToDTO(WorkGroupAssign domain)
        {
            if (domain == null)
            {
                return null;
            }
            else
            {
                WorkGroupAssignDTO dto = new WorkGroupAssignDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
        }

        /// <summary>
        /// Called when [update work group assign domain to work group assign dto].
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(WorkGroupAssign domain, WorkGroupAssignDTO dto)
        {
            if (domain == null)
            {
                return;
            }
            else
            {
                if (dto == null)
                {
                    dto = new WorkGroupAssignDTO();
                }

                dto.Id = domain.Id;
                dto.GroupCode = domain.GroupCode;
                dto.Comments = domain.Comments;

                // WorkGroup must be set, or this line throws. Only its Id is carried in the DTO.
                dto.WorkGroupID = domain.WorkGroup.Id;

                // Runs after every field is copied, so anything added to the hook sees a fully
                // populated DTO.
                OnConvertDomainToDTOCompleted(domain, dto);
            }
        }

        /// <summary>
        /// Converts to workgroupassigndto from workgroupassign.
        /// </summary>
        /// <param name="lstDomain">The list of domains.</param>
        /// <returns></returns>
        public static ZENSANIAList<WorkGroupAssignDTO> ConvertDomainToDTO(ZENSANIAList<WorkGroupAssign> lstDomain)
        {
            // Produces one DTO per item in the page's order, and a null item maps to a null entry.
            // The list itself must not be null.
            List<WorkGroupAssignDTO> lstConvertedDTO = lstDomain.Items.Select<WorkGroupAssign, WorkGroupAssignDTO>(p =>
            {
                return WorkGroupAssignFactory.ConvertDomainToDTO(p);
            }).ToList();

            // TotalRecordCount is carried over unchanged, so callers still see the total across
            // all pages and not just this page's count.
            return new ZENSANIAList<WorkGroupAssignDTO>(lstConvertedDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// called after the building of domain has been completed.
        /// </summary>
        /// <param name="domain">The domain object.</param>
        /// <param name="dto">The dto object.</param>
        private static void OnConvertDomainToDTOCompleted(WorkGroupAssign domain, WorkGroupAssignDTO dto)
        {
        }

        #endregion

        #region ConvertWorkGroupAssignDTOToWorkGroupAssignDomain.

        /// <summary>
        /// Converts to WorkGroupAssign from WorkGroupAssigndto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static WorkGroupAssign ConvertDTOToDomain(WorkGroupAssignDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            else
            {
                // Id 0 creates a new assignment. Any other Id loads the stored one before the DTO
                // values are applied over it.
                WorkGroupAssign domain = dto.Id.Equals(0) ? new WorkGroupAssign() : new WorkGroupAssignManager().LoadById(dto.Id);
                ConvertDTOToDomain(dto, domain);
                return domain;
            }
        }

        /// <summary>
        /// Called when [update work group assign dto to work group assign domain].
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(WorkGroupAssignDTO dto, WorkGroupAssign domain)
        {
            if (dto == null)
            {
                return;
            }
            else
            {

                if (domain == null)
                {
                    domain = dto.Id.Equals(0) ? new WorkGroupAssign() : new WorkGroupAssignManager().LoadById(dto.Id);
                }


                // Id is not copied. The domain keeps the identity it was created or loaded with.
                domain.GroupCode = dto.GroupCode;
                domain.Comments = dto.Comments;

                // The work group is reloaded from WorkGroupID on every call, 0 included, and
                // replaces the one the domain held.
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
        private static void OnConvertDTOToDomainCompleted(WorkGroupAssignDTO dto, WorkGroupAssign domain)
        {
        }

        #endregion
    }
}
