/*
 * Reads, saves, deletes and copies option records tied to an entity. Option lookup by name falls
 * back through three entity levels and returns the first match it finds. Copying clones the
 * options chosen by a filter onto another entity as new rows.
 */
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class OptionLogic
    {
        public static ZENSANIAList<OptionDTO> GetSCTOptions(PagingOptions pagingOption, List<Filter> filters)
        {
            var mgr = new OptionManager();
            var dtos = new ZENSANIAList<OptionDTO>();

            // The paging options and the total count are passed through from the manager; items
            // are converted one by one.
            var objList = mgr.GetByCriteria(pagingOption, filters);
            dtos.Items = objList.Items.Select(p => OptionFactory.ConvertDomainToDTO(p)).ToList();
            dtos.TotalRecordCount = objList.TotalRecordCount;
            return dtos;
        }


        /// <summary>
        /// 获取优先级最高的选项。
        /// </summary>
        /// <param name="optionName"></param>
        /// <param name="entityId">法人Id</param>
        /// <param name="bgId">业务实体Id</param>
        /// <returns></returns>
        public static OptionDTO GetSCTOptionByName(string optionName, int entityId, int bgId, ZENSANIAConst.Option_Level optionLevel)
        {
            var mgr = new OptionManager();
            List<Filter> filters = new List<Filter>();
            //业务实体.
            filters.Add(Filter.Equal("OptionName", optionName));
            filters.Add(Filter.Equal("Entity.Id", entityId));
            var list = mgr.GetByCriteria(filters);
            // The first row is taken if several match at the same level.
            if (list.Items.Count > 0)
            {
                return OptionFactory.ConvertDomainToDTO(list.Items[0]);
            }
            //法规区.
            if (entityId != bgId)
            {
                filters = new List<Filter>();
                filters.Add(Filter.Equal("OptionName", optionName));
                filters.Add(Filter.Equal("Entity.Id", bgId));
                mgr = new OptionManager();
                list = mgr.GetByCriteria(filters);
                if (list.Items.Count > 0)
                {
                    return OptionFactory.ConvertDomainToDTO(list.Items[0]);
                }
            }
            //global
            filters = new List<Filter>();
            filters.Add(Filter.Equal("OptionName", optionName));
            // The last fallback always queries entity Id 1, whatever the arguments were; null is
            // returned if no level has the option.
            filters.Add(Filter.Equal("Entity.Id", 1));
            mgr = new OptionManager();
            list = mgr.GetByCriteria(filters);
            if (list.Items.Count > 0)
            {
                return OptionFactory.ConvertDomainToDTO(list.Items[0]);
            }
            return null;
        }
        public static void SaveSCTOptions(List<OptionDTO> dtos)
        {
            var mgr = new OptionManager();
            // Each DTO is converted and passed to SaveOrUpdate on its own, in list order.
            foreach (OptionDTO dto in dtos)
            {
                var obj = OptionFactory.ConvertDTOToDomain(dto);
                mgr.SaveOrUpdate(obj);
            }
        }
        /// <summary>
        /// Removes every option of the given entity, one Delete call per row.
        /// </summary>
        public static void DeleteOptionsByEntityID(int entityID)
        {
            var mgr = new OptionManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("Entity.Id", entityID));
            var list = mgr.GetByCriteria(filters).Items;
            foreach (var item in list)
            {
                mgr.Delete(item);
            }
        }
        public static void CopyOptions(int targetEntityID, List<Filter> filters)
        {
            var mgr = new OptionManager();
            var source = mgr.GetByCriteria(filters).Items;

            //Target entity
            EntityManager entityMgr = new EntityManager();
            // The target entity is loaded once and shared by all copies.
            var targetEntity = entityMgr.LoadById(targetEntityID);

            foreach (var option in source)
            {
                // Each copy is moved to the target entity and saved with Save, not SaveOrUpdate;
                // for example, filtering on Entity.Id 5 with target 7 duplicates entity 5's
                // options under entity 7.
                Option copy = OptionFactory.CopyDomain(option);
                copy.Entity = targetEntity;
                mgr.Save(copy);
            }
        }
    }
}
