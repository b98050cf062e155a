/*
 * Works with standard tasks through DTOs. Each method builds its own StdTaskManager, and
 * StdTaskFactory converts between StdTaskDTO and the domain StdTask in both directions. Saving
 * returns the Id carried by the domain object, and reads either page through criteria or load
 * every task.
 */
#region

using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

#endregion

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
	public class StdTaskLogic
	{
		public int  SaveStdTask(StdTaskDTO dto)
		{
			//Domain
			StdTask createTask = StdTaskFactory.ConvertDTOToDomain(dto);

			//DB
			StdTaskManager taskManager = new StdTaskManager();
			taskManager.SaveOrUpdate(createTask);

            // Returns the Id held by the converted domain object after SaveOrUpdate, not the Id on
            // the incoming DTO.
            return createTask.Id;
		}

		public void  RemoveStdTask(List<int> ids)
		{
			StdTaskManager taskManager = new StdTaskManager();
			taskManager.Delete(ids);
		}

		public ZENSANIAList<StdTaskDTO> GetStdTaskSummary(PagingOptions pageOptions, List<Filter> filters)
		{
			//Domain
			StdTaskManager manager = new StdTaskManager();
			ZENSANIAList<StdTaskDTO> retList = new ZENSANIAList<StdTaskDTO>();
			// A PageSize of 0 means unpaged, so every task is loaded and TotalRecordCount equals
			// the item count (42 tasks gives 42). Otherwise the count comes from the paged query
			// and can exceed Items.Count.
			if (pageOptions.PageSize != 0)
			{
				ZENSANIAList<StdTask> tasks = manager.GetByCriteria(pageOptions, filters);

				//convert to DTOs
                retList.Items = tasks.Items.Select(p => StdTaskFactory.ConvertDomainToDTO(p)).ToList();
				retList.TotalRecordCount = tasks.TotalRecordCount;
			}
			else
			{
				retList.Items = manager.GetAll().Select(p => StdTaskFactory.ConvertDomainToDTO(p)).ToList();
				retList.TotalRecordCount = retList.Items.Count;
			}
			return retList;
		}

		public StdTaskDTO GetStdTaskById(int id)
		{
			StdTaskManager manager = new StdTaskManager();
			return StdTaskFactory.ConvertDomainToDTO(manager.LoadById(id));
		}

		public static StdTaskDTO GetStdTaskByCode(string taskCode)
		{
			StdTaskManager manager = new StdTaskManager();
			List<StdTask> stdtasks = new List<StdTask>();
            List<Filter> filters = new List<Filter>();
            // Matches on TaskCode equality alone, with no paging. If several tasks share a code,
            // only the first is returned, and null is returned when none match.
            filters.Add(Filter.Equal("TaskCode", taskCode));
            stdtasks = manager.GetByCriteria(filters).Items.ToList();

			if (stdtasks.Count > 0)
			{
				return StdTaskFactory.ConvertDomainToDTO(stdtasks.First());
			}

			return null;
		}

		public List<StdTaskDTO> GetStdTaskByType(int typeId)
		{
			StdTaskManager manager = new StdTaskManager();
			// TaskType filtering runs in memory after GetAll loads every task.
			return manager.GetAll().Where(p => p.TaskType == typeId).Select(p => StdTaskFactory.ConvertDomainToDTO(p)).ToList();
		}
	}
}
