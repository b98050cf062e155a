/*
 * Maps inspection KPI records to and from their DTOs. Domain-to-DTO copies the scalar fields and
 * reduces the users, inspection and inspection detail to ids. It then runs two chained lookups to
 * find the KPI's sort number in the inspection solution. A final load of the standard KPI supplies
 * its code and value option. DTO-to-domain starts a new object when Id is 0, otherwise loads the
 * stored one, and reloads the inspection and inspection detail by id.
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

    public class InspectionKPIFactory
    {
        private static void OnConvertDomainToDTOCompleted(InspectionKPI domain, InspectionKPIDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(InspectionKPIDTO dto, InspectionKPI domain)
        {
        }

        /// <summary>
        /// Null input gives null; otherwise a new DTO is filled in by the overload below.
        /// </summary>
        public static InspectionKPIDTO ConvertDomainToDTO(InspectionKPI domain)
        {
            if (domain == null)
            {
                return null;
            }
            var dto = new InspectionKPIDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the given DTO in place. UpdatedUser, CreatedUser, InspectionDetail and Inspection,
        /// including Inspection.InspectionSolution, are dereferenced, so they must be set.
        /// </summary>
        public static void ConvertDomainToDTO(InspectionKPI domain, InspectionKPIDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InspectionKPIDTO();
            }

            dto.Id = domain.Id; 
            dto.StdTaskID = domain.StdTaskID; 
            dto.KPIID = domain.KPIID; 
            dto.KPIName = domain.KPIName; 
            dto.TargetValue = domain.TargetValue; 
            dto.ActualValue = domain.ActualValue; 
            dto.Comments = domain.Comments; 
            dto.UpdatedUserID = domain.UpdatedUser.Id; 
            dto.CreatedUserID = domain.CreatedUser.Id; 
            dto.CreatedDate = domain.CreatedDate; 
            dto.UpdatedDate = domain.UpdatedDate; 
            dto.InspectionID = domain.Inspection.Id; 
            dto.InspectionDetailID = domain.InspectionDetail.Id;
            // Finds the sort number in two steps. First it finds the solution detail for the
            // solution and StdTaskID, then the solution KPI for that solution, that detail's Id
            // and KPIID. The detail's Id is read directly, so the detail must exist. Only a
            // missing solution KPI falls back to SortNo 0.
            InspectionSolutionDetail inspectionSolutionDetail = new InspectionSolutionDetailManager().GetInspectionSolutionDetail(domain.Inspection.InspectionSolution.Id, domain.StdTaskID);
            var inspectionSolutionKPI = new InspectionSolutionKPIManager().GetByInspectionSolutionID(domain.Inspection.InspectionSolution.Id, inspectionSolutionDetail.Id, domain.KPIID);
            dto.SortNo = (inspectionSolutionKPI == null ? 0 : inspectionSolutionKPI.SortNo);
            // KPICode and KPIValueOption come from the standard KPI loaded by KPIID, not from the
            // inspection KPI record, whose returned value is dereferenced directly.
            var stdKpiManager = new KPIManager();
            var stdKpi = stdKpiManager.GetById(domain.KPIID);
            dto.KPICode = stdKpi.KPICode;
            dto.KPIValueOption = stdKpi.KPIValueOption;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts each element in order and keeps TotalRecordCount, so paging totals carry over.
        /// </summary>
        public static ZENSANIAList<InspectionKPIDTO> ConvertDomainToDTO(ZENSANIAList<InspectionKPI> lstDomain)
        {
            var dtos = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InspectionKPIDTO>(dtos) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static InspectionKPI ConvertDTOToDomain(InspectionKPIDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Id 0 creates a new InspectionKPI. Any other Id, for example 12, loads record 12
            // first, so values the DTO lacks keep their stored state.
            var domain = Equals(dto.Id, 0) ? new InspectionKPI() : new InspectionKPIManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// StdTaskID and KPIID are written as plain ids, while Inspection and InspectionDetail are
        /// reloaded by id. The audit fields and the DTO-only SortNo, KPICode and KPIValueOption are
        /// not written back.
        /// </summary>
        public static void ConvertDTOToDomain(InspectionKPIDTO dto, InspectionKPI domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new InspectionKPI() : new InspectionKPIManager().LoadById(dto.Id);
            }

            domain.StdTaskID = dto.StdTaskID; 
            domain.KPIID = dto.KPIID; 
            domain.KPIName = dto.KPIName; 
            domain.TargetValue = dto.TargetValue; 
            domain.ActualValue = dto.ActualValue; 
            domain.Comments = dto.Comments; 
            {
                var manager = new InspectionManager();
                domain.Inspection = manager.LoadById(dto.InspectionID);
            }
            {
                var manager = new InspectionDetailManager();
                domain.InspectionDetail = manager.LoadById(dto.InspectionDetailID);
            }
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
