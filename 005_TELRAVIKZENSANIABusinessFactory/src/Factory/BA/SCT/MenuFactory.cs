/*
 * Converts menus between the Menu domain object and MenuDTO. Going to the DTO, the parent menu,
 * resource, entity and audit users become ids. Language rows are converted through MenuLnFactory.
 * The display text for the menu and its parent is picked from the language row that matches the
 * current thread's UI culture. Going back, an existing menu is loaded when Id is positive and
 * references are reloaded by id through their managers. Its language rows are then replaced with
 * the converted ones, each linked back to the menu.
 */
#region System

using System.Linq;
using System.Threading;

#endregion

#region REFERENCE

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Utility;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    /// <summary>
    /// MenuFactory Class.
    /// </summary>
    public class MenuFactory
    {
        /// <summary>
        /// Convert object from DomainObject to DTO
        /// </summary>
        /// <param name="obj">Domain object</param>
        /// <returns>Data transfer object</returns>
        public static MenuDTO ConvertDomainToDTO(Menu obj)
        {
            if (obj == null)
                return null;

            // CreatedUser, UpdatedUser and Entity are read without null checks, so all three must
            // be set on the menu. MenuText uses SingleOrDefault on LanguageCode equal to
            // CurrentUICulture.Name, for example "en-US". Two rows with that code throw
            // InvalidOperationException, and no match falls back to string.Empty.
            var menuDTO = new MenuDTO
            {
                Id = obj.Id,
                ApplicationCode = obj.ApplicationCode,
                MenuCode = obj.MenuCode,
                ParentMenuID = obj.ParentMenu == null ? null : (int ?)obj.ParentMenu.Id,
                Grade = obj.Grade,
                IsBottom = obj.IsBottom,
                Sequence = obj.Sequence,
                Status = obj.Status,
                ResourceID = obj.Resource == null ? null : (int?)obj.Resource.Id,
                URL = obj.URL,
                CreatedDate = obj.CreatedDate,
                CreatedUserID = obj.CreatedUser.Id,
                UpdatedDate = obj.UpdatedDate,
                UpdatedUserID = obj.UpdatedUser.Id,
                EntityID = obj.Entity.Id,
                Langs = MenuLnFactory.ConvertDomainToDTO(obj.BaMenulns).ToList(),
                MenuText =
                    LINQUtil.DefaultValue(obj.BaMenulns.SingleOrDefault(p =>p.LanguageCode == Thread.CurrentThread.CurrentUICulture.Name), p => p.MenuName, string.Empty),
                ParentMenuText = obj.ParentMenu == null ? string.Empty : LINQUtil.DefaultValue(obj.ParentMenu.BaMenulns.SingleOrDefault(p =>p.LanguageCode == Thread.CurrentThread.CurrentUICulture.Name), p => p.MenuName, string.Empty)
            };
            return menuDTO;
        }

        /// <summary>
        /// Convert object from DTO to DomainObject
        /// </summary>
        /// <param name="dto">Data transfer object</param>
        /// <returns>Domain object</returns>
        public static Menu ConvertDTOToDomain(MenuDTO dto)
        {
            if (dto == null)
                return null;

            // When dto.Id is positive, the stored menu is updated in place. When Id is 0 or
            // negative, a fresh Menu is built.
            Menu menu = dto.Id > 0 ? new MenuManager().LoadById(dto.Id) : new Menu();

            menu.Id = dto.Id;
            menu.ApplicationCode = dto.ApplicationCode;
            menu.MenuCode = dto.MenuCode;
            menu.Sequence = dto.Sequence;
            menu.ApplicationCode = dto.ApplicationCode;
            menu.IsBottom = dto.IsBottom;
            menu.URL = dto.URL;
            // A null ResourceID clears the resource. Otherwise it is fetched by id.
            menu.Resource = dto.ResourceID == null ? null : new ResourceManager().LoadById(dto.ResourceID.Value);
            menu.Grade = dto.Grade;
            menu.Status = dto.Status;
            // An EntityID of 0 or less leaves the menu with no entity. ConvertDomainToDTO would
            // then fail when it reads Entity.Id.
            menu.Entity = dto.EntityID > 0 ? new EntityManager().LoadById(dto.EntityID) : null;
            // A null ParentMenuID makes this a top-level menu. Otherwise the parent is loaded by
            // id.
            menu.ParentMenu = dto.ParentMenuID == null ? null : new MenuManager().LoadById(dto.ParentMenuID.Value);

            var menlanges = MenuLnFactory.ConvertDTOToDomain(dto.Langs);
            // When dto.Langs is null, the converted list is also null. The menu's existing
            // language rows are then left as they are instead of being cleared.
            if (menlanges != null)
            {
                menu.BaMenulns.Clear();
                foreach(var mln in menlanges)
                {
                    // Each row gets its back-reference to this menu. MenuLnFactory's domain-to-DTO
                    // conversion reads Menu.Id from it.
                    mln.Menu = menu;
                    menu.BaMenulns.Add(mln);
                }
            }

            return menu;
        }
    }
}
