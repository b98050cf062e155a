/*
 * Maps inspection detail domain objects to and from their DTOs. Domain-to-DTO copies the scalar
 * fields and reduces the linked users, standard task and inspection to their ids. It also queries
 * the inspection solution detail for the task to fill in the sort number. DTO-to-domain either
 * starts a new object when Id is 0 or loads the stored one, then overwrites the editable fields
 * and reloads the standard task and inspection by id. Each direction ends with a completion hook
 * whose body is empty.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;

    public class InspectionDetailFactory
    {
        /// <summary>
        /// Runs last in the two-argument ConvertDomainToDTO, after every field is set. Its body is
        /// empty, so it changes nothing now.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InspectionDetail domain, InspectionDetailDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(InspectionDetailDTO dto, InspectionDetail domain)
        {
        }

        /// <summary>
        /// Returns null for null input; otherwise it returns a new DTO filled in by the overload
        /// below.
        /// </summary>
        public static InspectionDetailDTO ConvertDomainToDTO(InspectionDetail domain)
        {
            if (domain == null)
            {
                return null;
            }
            var dto = new InspectionDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the given DTO in place. UpdatedUser, CreatedUser, StdTask and Inspection,
        /// including Inspection.InspectionSolution, are all dereferenced, so they must be set on
        /// the domain object.
        /// </summary>
        public static void ConvertDomainToDTO(InspectionDetail domain, InspectionDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InspectionDetailDTO();
            }

            dto.Id = domain.Id; 
            dto.TaskName = domain.TaskName; 
            dto.TaskDesc = domain.TaskDesc; 
            dto.StartDate = domain.StartDate; 
            dto.EndDate = domain.EndDate; 
            dto.Comments = domain.Comments; 
            dto.UpdatedUserID = domain.UpdatedUser.Id; 
            dto.CreatedUserID = domain.CreatedUser.Id; 
            dto.CreatedDate = domain.CreatedDate; 
            dto.UpdatedDate = domain.UpdatedDate; 
            dto.StdTaskID = domain.StdTask.Id; 
            dto.InspectionID = domain.Inspection.Id; 
            // Looks up the solution detail for this inspection's solution and this detail's
            // standard task. When no match comes back, SortNo is 0, so such a task sorts as 0.
            InspectionSolutionDetail inspectionSolutionDetail = new InspectionSolutionDetailManager().GetInspectionSolutionDetail(domain.Inspection.InspectionSolution.Id, domain.StdTask.Id);
            dto.SortNo = (inspectionSolutionDetail == null ? 0 : inspectionSolutionDetail.SortNo);
            dto.TaskCode = domain.StdTask.TaskCode;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts each item with the single-object overload, keeping their order.
        /// TotalRecordCount is copied over unchanged, so a paged list keeps its overall total.
        /// </summary>
        public static ZENSANIAList<InspectionDetailDTO> ConvertDomainToDTO(ZENSANIAList<InspectionDetail> lstDomain)
        {
            var dtos = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InspectionDetailDTO>(dtos) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static InspectionDetail ConvertDTOToDomain(InspectionDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Id 0 means a new record, which gives an empty InspectionDetail. Any other Id, for
            // example 42, calls LoadById(42), so stored values that the DTO does not carry are
            // kept.
            var domain = Equals(dto.Id, 0) ? new InspectionDetail() : new InspectionDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Overwrites only the editable fields. Id, the audit users and the audit dates are not
        /// read from the DTO, so they keep the values of the loaded or new object.
        /// </summary>
        public static void ConvertDTOToDomain(InspectionDetailDTO dto, InspectionDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new InspectionDetail() : new InspectionDetailManager().LoadById(dto.Id);
            }

            domain.TaskName = dto.TaskName; 
            domain.TaskDesc = dto.TaskDesc; 
            domain.StartDate = dto.StartDate;
            domain.EndDate = dto.EndDate; 
            domain.Comments = dto.Comments; 
            {
                // The DTO carries only ids, so the standard task and the inspection are fetched
                // through their managers.
                var manager = new StdTaskManager();
                domain.StdTask = manager.LoadById(dto.StdTaskID);
            }
            {
                var manager = new InspectionManager();
                domain.Inspection = manager.LoadById(dto.InspectionID);
            }
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
