/*
 * Handles menu maintenance: it reads menus by application code or id, saves and deletes them,
 * counts children and checks whether a menu code is already used, and also runs a paged resource
 * lookup. Each method builds its own manager and converts through MenuFactory or ResourceFactory,
 * so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class MenuLogic
    {
        /// <summary>
        /// 获取菜单记录集。
        /// </summary>
        /// <param name="appCode">应用程序编码</param>
        /// <returns>菜单记录集。</returns>
        public static ZENSANIAList< MenuDTO> GetMenu(string appCode)
        {
            MenuManager mm = new MenuManager();
            // Only menus whose ApplicationCode equals appCode are fetched, and the manager result
            // is mapped to DTOs in one ZENSANIAList.
            var menus = mm.GetByCriteria(Filter.Equal("ApplicationCode",appCode)).ToZENSANIAList(p => MenuFactory.ConvertDomainToDTO(p));
            return menus;
        }

        public static MenuDTO GetMenubyInfoId(int mId)
        {
            MenuDTO menuDto = new MenuDTO();
            MenuManager mgr = new MenuManager();
            var menu = mgr.LoadById( mId);
            menuDto = MenuFactory.ConvertDomainToDTO(menu);
            return menuDto;
        }

        public static void DeleteMenuById(int mId)
        {
            MenuManager mgr = new MenuManager();
            mgr.Delete(mId);
        }

        public static MenuDTO SaveNode(MenuDTO menuDto)
        {
            var menu = MenuFactory.ConvertDTOToDomain(menuDto);
            MenuManager mgr = new MenuManager();
            mgr.SaveOrUpdate(menu);
            // The returned DTO is rebuilt from the domain object after SaveOrUpdate, so it
            // reflects that object's state after the save rather than the caller's input.
            menuDto = MenuFactory.ConvertDomainToDTO(menu);
            return menuDto;
        }
        public static int CheckParentMenuCount(int pId)
        {
            MenuManager mgr = new MenuManager();
            // Loads every menu and filters in memory, and skips menus with no parent before
            // reading their id. A menu with no children gives 0.
            var result = mgr.GetAll().Where(p => p.ParentMenu != null && p.ParentMenu.Id == pId).Count();
            return result;
        }

        public static MenuDTO SaveOrUpdate(MenuDTO menuDto)
        {
           // Takes the same steps as SaveNode: convert, save or update, then convert back.
           var menu= MenuFactory.ConvertDTOToDomain(menuDto);
            MenuManager mgr = new MenuManager();
            mgr.SaveOrUpdate(menu);
            menuDto = MenuFactory.ConvertDomainToDTO(menu);
            return menuDto;
        }
        /// <summary>
        /// 获得资源
        /// </summary>
        public static ZENSANIAList<ResourceDTO> GetResource(PagingOptions pagingOption, List<Filter> filters)
        {
            ResourceManager mgr = new ResourceManager();
            ZENSANIAList<ResourceDTO> result = new ZENSANIAList<ResourceDTO>();
            var mgrResult = mgr.GetByCriteria(pagingOption, filters);
            mgrResult.Items.Select(p => ResourceFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            // The total comes from the manager result, not from counting Items, so it keeps
            // whatever total the paged query reports.
            result.TotalRecordCount = mgrResult.TotalRecordCount;
            return result;
        }
        /// <summary>
        /// 校验菜单代码是否存在
        /// </summary>
        public static bool ValidateMenuCode(string code)
        {
            bool result =true;
            MenuManager mgr = new MenuManager();
            // All menus are loaded and compared by exact MenuCode. The method returns true when
            // the code is unused and false when at least one menu already has it, so an existing
            // code "A" gives false.
            var mResult = mgr.GetAll().Where(p => p.MenuCode == code);
            if (mResult.Count() > 0)
            {
                result = false;
            }
            return result;
        }
    }
}
