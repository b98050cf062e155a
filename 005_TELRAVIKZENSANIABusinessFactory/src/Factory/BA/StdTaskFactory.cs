/*
 * Maps standard task records between the business object and its DTO. Domain-to-DTO copies the
 * task fields and adds two display values. The task type's name is looked up in the global
 * task-type dictionary, and the parent task's name is fetched through a criteria query on the
 * parent Id. DTO-to-domain copies only the stored fields back, ignoring those display names, after
 * creating a new object for Id 0 or loading the stored task otherwise. Both directions end in
 * completion hooks whose bodies are empty.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Common.Lookups;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class StdTaskFactory
    {
        /// <summary>
        /// Empty hook, called as the last step of the domain-to-DTO conversion.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(StdTask domain, StdTaskDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(StdTaskDTO dto, StdTask domain)
        {
        }

        /// <summary>
        /// Convert from StdTask to StdTaskDTO
        /// </summary>
        /// <param name="domain"></param>
        public static StdTaskDTO ConvertDomainToDTO(StdTask domain)
        {
            // A null task gives null rather than an empty DTO.
            if (domain == null)
                return null;
            StdTaskDTO dto = new StdTaskDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }


        /// <summary>
        /// Convert from StdTask to StdTaskDTO
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDomainToDTO(StdTask domain, StdTaskDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new StdTaskDTO();
            dto.Id = domain.Id;
            dto.ParentTaskID = domain.ParentTaskID;
            dto.TaskType = domain.TaskType;
            dto.TaskCode = domain.TaskCode;
            dto.TaskName = domain.TaskName;
            dto.DocumentTypeCode = domain.DocumentTypeCode;
            dto.IsBottom = domain.IsBottom;
            dto.TaskDesc = domain.TaskDesc;
            dto.Status = domain.Status;
            // The task type code must be a key of the global TaskType dictionary; its entry's
            // Value becomes the display name.
            dto.TaskTypeName = GlobalSettings.Dictionary[DictionaryType.TaskType][domain.TaskType].Value;
            var taskMgr = new StdTaskManager();
            // Each conversion runs one query for the parent, so converting a list of n tasks runs
            // n extra queries.
            var lstTask = taskMgr.GetByCriteria(Framework.Common.Collections.Filter.Equal("Id", domain.ParentTaskID));
            // A task whose ParentTaskID matches no row, such as a root task, gets an empty
            // ParentName rather than null; if several rows match, the first one is used.
            if (lstTask.Items.Count > 0)
            { dto.ParentName = lstTask.Items[0].TaskName; }
            else
            { dto.ParentName = string.Empty; }
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Convert from StdTask to StdTaskDTO
        /// </summary>
        /// <param name="lstDomain"></param>
        public static ZENSANIAList<StdTaskDTO> ConvertDomainToDTO(ZENSANIAList<StdTask> lstDomain)
        {
            // Every item passes through the single-object overload, including its parent lookup,
            // and the total record count is kept from the source.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdTaskDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert from StdTaskDTO to StdTask
        /// </summary>
        /// <param name="dto"></param>
        public static StdTask ConvertDTOToDomain(StdTaskDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 creates a new task; any other Id loads the stored task before the DTO fields
            // are applied.
            StdTask domain = object.Equals(dto.Id, 0) ? new StdTask() : new StdTaskManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }


        /// <summary>
        /// Convert from StdTaskDTO to StdTask
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(StdTaskDTO dto, StdTask domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new StdTask() : new StdTaskManager().LoadById(dto.Id);
            // TaskTypeName and ParentName are display-only and are not written back; Id is also
            // left alone, since the target was chosen by it.
            domain.ParentTaskID = dto.ParentTaskID;
            domain.TaskType = dto.TaskType;
            domain.TaskCode = dto.TaskCode;
            domain.TaskName = dto.TaskName;
            domain.DocumentTypeCode = dto.DocumentTypeCode;
            domain.IsBottom = dto.IsBottom;
            domain.TaskDesc = dto.TaskDesc;
            domain.Status = dto.Status;

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
