/*
 * Lists color groups, adds, updates and deletes them in bulk, and edits the set of colors each
 * group holds. Each method builds its own ColorGroupManager and maps between ColorGroupDTO and
 * ColorGroup through ColorGroupFactory. The bulk methods make one manager call per DTO in list
 * order, and an empty list makes no calls. The membership methods load the group and change its
 * IsColors collection in memory, then write the change with a single CommitChanges call rather
 * than a save call on the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class ColorGroupLogic
    {
        /// <summary>
        /// 获取所有色组
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static List<ColorGroupDTO> GetAllColorGroups(PagingOptions pagingOption, List<Filter> filters)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            ZENSANIAList<ColorGroupDTO> resultList = new ZENSANIAList<ColorGroupDTO>();
            ZENSANIAList<ColorGroup> cgList = cgMgr.GetByCriteria(pagingOption, filters);
            // Only the items of the requested page are returned as a plain list, so the
            // TotalRecordCount reported by the manager is not passed on to the caller.
            return cgList.Items.Select(p => ColorGroupFactory.ConvertDomainToDTO(p)).ToList<ColorGroupDTO>();
        }

        /// <summary>
        /// 更新色组
        /// </summary>
        /// <param name="dtos"></param>
        public static void UpdateColorGroups(List<ColorGroupDTO> dtos)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            foreach (ColorGroupDTO dto in dtos)
            {
                ColorGroup cg = ColorGroupFactory.ConvertDTOToDomain(dto);
                // Each DTO is converted and sent to Update on its own, so the group is identified
                // by the Id carried in the DTO.
                cgMgr.Update(cg);
            }
        }

        /// <summary>
        /// 保存色组
        /// </summary>
        /// <param name="dtos"></param>
        public static void AddColorGroups(List<ColorGroupDTO> dtos)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            foreach (ColorGroupDTO dto in dtos)
            {
                ColorGroup cg = ColorGroupFactory.ConvertDTOToDomain(dto);
                // Each DTO is converted and passed to Save separately.
                cgMgr.Save(cg);
            }
        }

        /// <summary>
        /// 移除色组
        /// </summary>
        /// <param name="dtos"></param>
        public static void RemoveColorGroups(List<ColorGroupDTO> dtos)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            foreach (ColorGroupDTO dto in dtos)
            {
                ColorGroup cg = ColorGroupFactory.ConvertDTOToDomain(dto);
                // The object handed to Delete is built from the DTO and is not loaded from the
                // store first.
                cgMgr.Delete(cg);
            }
        }

        /// <summary>
        /// 根据条件查询色组
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static List<ColorGroupDTO> GetColorGroupsByFilter(List<Filter> filters)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            // No paging options are given here, so every group matching the filters is returned.
            ZENSANIAList<ColorGroup> cgList = cgMgr.GetByCriteria(filters);
            return cgList.Items.Select(p => ColorGroupFactory.ConvertDomainToDTO(p)).ToList<ColorGroupDTO>();
        }

        /// <summary>
        /// 色组移除颜色
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="colorIds"></param>
        /// <returns></returns>
        public static void RemoveColorsForGroup(int groupId, List<int> colorIds)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            ColorGroup group = cgMgr.LoadById(groupId);

            // The matching colors are copied into a list first, so that removing them does not
            // alter IsColors while it is still being enumerated. Ids that are not in the group are
            // ignored.
            group.IsColors.Where(p => colorIds.Contains(p.Id)).ToList().Each(p => group.IsColors.Remove(p));
            // The removals exist only in the loaded group until this commit writes them.
            cgMgr.CommitChanges();
        }

        /// <summary>
        /// 色组添加颜色
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="colorIds"></param>
        /// <returns></returns>
        public static void AddColorsToGroup(int groupId, List<int> colorIds)
        {
            ColorGroupManager cgMgr = new ColorGroupManager();
            ColorGroup group = cgMgr.LoadById(groupId);
            ColorManager colMgr = new ColorManager();
            // Colors are fetched with one In query on Id. Ids with no matching color add nothing,
            // and no check is made whether a color is already in IsColors.
            colMgr.GetByCriteria(Filter.In("Id", colorIds)).Items.Each(p => group.IsColors.Add(p));
            cgMgr.CommitChanges();
        }

    }
}
