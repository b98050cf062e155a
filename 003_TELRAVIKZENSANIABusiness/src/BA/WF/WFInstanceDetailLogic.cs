/*
 * Reads and saves workflow instance detail records, converting between domain objects and DTOs
 * through WFInstanceDetailFactory.
 */
using System;

using TELRAVIK.Framework.Common.Collections;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    public class WFInstanceDetailLogic
    {
        public static WFInstanceDetailDTO GetWFInstanceDetailDTO(Guid instanceId)
        {
            var wfInstanceFilters = new System.Collections.Generic.List<Filter>() { Filter.Equal("InstanceId", instanceId) };
            var itemManager = new WFInstanceDetailManager();
            // Every row that matches the instance id is converted, but only the first is returned,
            // so an instance id is treated as naming a single detail.
            var wfInstanceDetailDtos = itemManager.GetByCriteria(wfInstanceFilters).Items.ToList()
                .ConvertAll(p =>
                {
                    return WFInstanceDetailFactory.ConvertDomainToDTO(p);
                });

            if (wfInstanceDetailDtos.Count == 0)
            {
                return null;
            }
            return wfInstanceDetailDtos[0];
        }

        public static void SaveOrUpdate(WFInstanceDetailDTO instanceDetailDto)
        {
            WFInstanceDetailManager manager = new WFInstanceDetailManager();
            // The DTO is converted to a domain object before saving, and the manager decides
            // whether it is inserted or updated.
            manager.SaveOrUpdate(WFInstanceDetailFactory.ConvertDTOToDomain(instanceDetailDto));
        }
    }
}
