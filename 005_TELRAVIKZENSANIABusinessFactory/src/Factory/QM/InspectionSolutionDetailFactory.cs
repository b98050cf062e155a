/*
 * Maps inspection solution detail records between the data-access business object and its transfer
 * object, in both directions. Domain-to-DTO copies the stored ids and sort order, then looks up
 * the standard task through StdTaskManager by StdTaskID to fill in the task name, description and
 * status. DTO-to-domain builds a new object when the DTO Id is 0 or loads the stored one by Id,
 * then writes back only the solution id, task id and sort number. The list overload converts each
 * item and keeps the total record count. Both directions end by calling a completion hook, which
 * is empty here.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    /// <summary>
    /// 类名：InspectionSolutionDetailFactory
    /// 日期：2014-04-26 01:28:30
    /// </summary>
    public class InspectionSolutionDetailFactory
    {
        /// <summary>
        /// Called as the last step of domain-to-DTO mapping, after every field including the task
        /// lookups is set, so code added here sees a filled DTO.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InspectionSolutionDetail domain, InspectionSolutionDetailDTO dto) { }
        private static void OnConvertDTOToDomainCompleted(InspectionSolutionDetailDTO dto, InspectionSolutionDetail domain) { }

        public static InspectionSolutionDetailDTO ConvertDomainToDTO(InspectionSolutionDetail domain)
        {
            // A null domain gives null, not an empty DTO, so callers must check the result.
            if (domain == null)
                return null;

            InspectionSolutionDetailDTO dto = new InspectionSolutionDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InspectionSolutionDetail domain, InspectionSolutionDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new InspectionSolutionDetailDTO();

            dto.Id = domain.Id;
            dto.InspectionSolutionID = domain.InspectionSolutionID;
            dto.StdTaskID = domain.StdTaskID;
            dto.SortNo = domain.SortNo;

            // Filter.Equal on "Id" returns a list, and only its first item is read; an unknown
            // StdTaskID gives an empty TaskName, never null.
            var stdtask = new StdTaskManager().GetByCriteria(Filter.Equal("Id", domain.StdTaskID));
            if(stdtask.Items.Count>0){
                dto.TaskName = stdtask.Items[0].TaskName;
            }else{
                dto.TaskName = string.Empty;
            }

            StdTaskManager manager = new StdTaskManager();

            manager.GetByCriteria(Filter.Equal("Id", domain.StdTaskID));
            // As with the name, a missing task gives an empty description rather than null.
            if (stdtask.Items.Count > 0)
            {
                dto.TaskDesc = stdtask.Items[0].TaskDesc;
            }
            else
            {
                dto.TaskDesc = string.Empty;
            }

            StdTaskManager manager1 = new StdTaskManager();
            var stdtask1 = manager1.GetByCriteria(Filter.Equal("Id", domain.StdTaskID));
            if(stdtask1.Items.Count>0){
                // Status goes to the DTO as the text from ToString, or an empty string when no
                // task matches.
                dto.Status = stdtask1.Items[0].Status.ToString();
            }else{
                dto.Status = string.Empty;
            }

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<InspectionSolutionDetailDTO> ConvertDomainToDTO(ZENSANIAList<InspectionSolutionDetail> lstDomain)
        {
            // Each element goes through the single-item overload, so a null element becomes a null
            // entry; lstDomain itself must not be null. TotalRecordCount is copied so the count
            // for the whole result, not just Items, survives.
            var data = new ZENSANIAList<InspectionSolutionDetailDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList());
            data.TotalRecordCount = lstDomain.TotalRecordCount;
            return data;
        }

        public static InspectionSolutionDetail ConvertDTOToDomain(InspectionSolutionDetailDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 marks a new record and gets a fresh object; any other Id loads the stored
            // record, so fields the DTO does not carry keep their saved values.
            InspectionSolutionDetail domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolutionDetail() : new InspectionSolutionDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InspectionSolutionDetailDTO dto, InspectionSolutionDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolutionDetail() : new InspectionSolutionDetailManager().LoadById(dto.Id);

            // Only these three fields are written back; TaskName, TaskDesc and Status on the DTO
            // come from the task lookup and are never copied to the domain.
            domain.InspectionSolutionID = dto.InspectionSolutionID;
            domain.StdTaskID = dto.StdTaskID;
            domain.SortNo = dto.SortNo;

            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
