#region System

using System;
using System.Linq;

#endregion

#region Reference

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    /// <summary>
    /// MenuLnFactory Class.
    /// </summary>
    public class MenuLnFactory
    {
        /// <summary>
        /// Converts element by element. A null list gives null, and null entries stay null.
        /// </summary>
        public static IList<MenuLn> ConvertDTOToDomain(IList<MenuLnDTO> dtos)
        {
            if (dtos == null)
                return null;
            return dtos.Select(p => ConvertDTOToDomain(p)).ToList();
        }
        /// <summary>
        /// Convert object from DTO to Domain.
        /// </summary>
        /// <param name="dto">DTO.</param>
        /// <returns>
        /// The corresponding member in type 'MenuLn'.
        /// </returns>
        public static MenuLn ConvertDTOToDomain(MenuLnDTO dto)
        {
            if (dto == null)
                return null;

            var manager = new MenuLnManager();
            // An Id above zero reuses the stored line. The Menu back-reference is not set here;
            // MenuFactory.ConvertDTOToDomain assigns it when adding the line to its menu.
            var menuLan = dto.Id > 0 ? manager.LoadById(dto.Id) : new MenuLn();

            menuLan.LanguageCode = dto.LanguageCode;
            menuLan.MenuName = dto.MenuName;
            menuLan.MenuDesc = dto.MenuDesc;
            return menuLan;
        }

        /// <summary>
        /// Convert object from Domain to DTO.
        /// </summary>
        /// <param name="obj">Domain.</param>
        /// <returns>
        /// The corresponding member in type 'MenuLnDTO'.
        /// </returns>
        public static MenuLnDTO ConvertDomainToDTO(MenuLn obj)
        {
            if (obj == null)
                return null;

            return new MenuLnDTO
            {
                Id = obj.Id,
                MenuID = obj.Menu.Id,
                MenuName = obj.MenuName,
                MenuDesc = obj.MenuDesc,
                LanguageCode = obj.LanguageCode
            };
        }
        /// <summary>
        /// Convert object from Domain to DTO.
        /// </summary>
        /// <param name="objs">Domains.</param>
        /// <returns>
        /// The corresponding member List in type 'MenuLnDTO'.
        /// </returns>
        public static IList<MenuLnDTO> ConvertDomainToDTO(IList<MenuLn> objs)
        {
            if (objs == null)
                return null;

            // A null input gives a null result. Otherwise the list has one DTO per domain line, in
            // the same order.
            return objs.Select(p => ConvertDomainToDTO(p)).ToList();
        }

    }
}
