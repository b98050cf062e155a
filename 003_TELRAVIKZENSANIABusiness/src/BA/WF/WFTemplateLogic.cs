/*
 * Stores and reads workflow templates: each static call creates its own WFTemplateManager,
 * converts DTOs to domain objects through WFTemplateFactory on the way in, and converts results
 * back to DTOs on the way out. Templates can be read by id, by the id list the manager reports as
 * latest for an entity, or by an EntityID and MsgTypeCode pair. For that pair, the result is
 * either cut down to one row ordered on TemplateVersion or read in full as a single unbounded
 * page. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    public class WFTemplateLogic
    {
        public static void SaveWFTemplate(WFTemplateDTO wfTemplate)
        {
            WFTemplateManager wfTemplateManager = new WFTemplateManager();
            wfTemplateManager.AddWFTemplate(WFTemplateFactory.ConvertDTOToDomain(wfTemplate));
        }
        public static WFTemplateDTO GetWFTemplateById(int id)
        {
            WFTemplateManager wfTemplateManager = new WFTemplateManager();
            return WFTemplateFactory.ConvertDomainToDTO(wfTemplateManager.LoadById(id));
        }
        public static List<WFTemplateDTO> GetLastestWFTemplate(int entityId)
        {
            WFTemplateManager wfTemplateManager = new WFTemplateManager();
            // Getting the result takes two steps: the manager first supplies the latest template
            // ids for the entity, then an In filter on Id loads those templates.
            List<int> ids = wfTemplateManager.GetLatestWFTemplateIdsByEntityId(entityId);
            List<Filter> filters = new List<Filter>() { Filter.In("Id", ids)};            
            return wfTemplateManager.GetByCriteria(filters).Items.ToList().ConvertAll<WFTemplateDTO>(p =>
            {
                return WFTemplateFactory.ConvertDomainToDTO(p);
            });
        }
        public static WFTemplateDTO GetLastestWFTemplate(int entityId, int msgTypeCode)
        {
            // A page of one row ordered on TemplateVersion keeps only the first template in that
            // sort order for the entity and message type.
            PagingOptions pagingOption = new PagingOptions();
            pagingOption.PageNumber = 1;
            pagingOption.PageSize = 1;
            pagingOption.SortBy.Add(new SortBy("TemplateVersion", false));

            List<Filter> filters = new List<Filter>(){Filter.Equal("EntityID",entityId),Filter.Equal("MsgTypeCode",msgTypeCode)};

            WFTemplateManager wfTemplateManager = new WFTemplateManager();
            List<WFTemplateDTO> workflows= wfTemplateManager.GetByCriteria(pagingOption, filters).Items.ToList().ConvertAll<WFTemplateDTO>(p =>
            {                
                return WFTemplateFactory.ConvertDomainToDTO(p);
            });
            // Returns null when no template matches; otherwise it returns the one row the page
            // allowed.
            if (workflows.Count == 0)
            {
                return null;
            }
            else
            {
                return workflows[0];
            }
        }
        public static List<WFTemplateDTO> GetAllWFTemplate(int entityId, int msgTypeCode)
        {
            WFTemplateManager wfTemplateManager = new WFTemplateManager();
            PagingOptions pagingOption = new PagingOptions();
            pagingOption.PageNumber = 1;
            // A page size of int.MaxValue puts every match on page 1, and no sort is set, so the
            // order is whatever the manager returns.
            pagingOption.PageSize = int.MaxValue;

            List<Filter> filters = new List<Filter>() { Filter.Equal("EntityID", entityId), Filter.Equal("MsgTypeCode", msgTypeCode) };

            return wfTemplateManager.GetByCriteria(pagingOption, filters).Items.ToList().ConvertAll<WFTemplateDTO>(p =>
            {
                return WFTemplateFactory.ConvertDomainToDTO(p);
            });
        }
    }
}
