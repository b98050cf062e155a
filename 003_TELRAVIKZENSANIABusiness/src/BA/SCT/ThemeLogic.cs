/*
 * Pages and edits themes and lists brands. Theme reads map manager results through ThemeFactory.
 * Batch edits convert each DTO to a domain object and call the manager's Delete, Update or Save
 * for each item. SaveThemes runs the three batches in a fixed order: deletes, then updates, then
 * creations.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class ThemeLogic
    {
        /// <summary>
        /// Gets all themes.
        /// </summary>
        public static List<ThemeDTO> GetAllThemes(PagingOptions pagingOption, List<Filter> filters)
        {
            ThemeManager mgr = new ThemeManager();
            ZENSANIAList<ThemeDTO> er = new ZENSANIAList<ThemeDTO>();
            ZENSANIAList<Theme> res = new ZENSANIAList<Theme>();
            res = mgr.GetByCriteria(pagingOption, filters);
            // Only the page's items are returned, as a plain list; the manager's TotalRecordCount
            // is not passed on to the caller.
            return res.Items.Select(p => ThemeFactory.ConvertDomainToDTO(p)).ToList();
        }
        /// <summary>
        /// 根据主题ID查询一个主题项
        /// </summary>
        public static ThemeDTO GetThemeById(int themeId)
        {
            ThemeManager mgr = new ThemeManager();
            var dto = ThemeFactory.ConvertDomainToDTO(mgr.LoadById(themeId));
            return dto;
        }
        /// <summary>
        /// Gets all brand.
        /// </summary>
        public static ZENSANIAList<BrandDTO> GetAllBrand()
        {
            // The fully qualified name pins the BA BrandManager, since both the IS and BA manager
            // namespaces are imported here.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.BrandManager mgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.BrandManager();
            // An empty filter list asks the manager for brands with no criteria, and the factory
            // converts the whole list result at once.
            var dtos = BrandFactory.ConvertDomainToDTO(mgr.GetByCriteria(new List<Filter>()));
            return dtos;
        }
        public static void UpdateThemes(List<ThemeDTO> dtos)
        {
            ThemeManager mgr = new ThemeManager();
            foreach (ThemeDTO d in dtos)
            {
                var dto = ThemeFactory.ConvertDTOToDomain(d);
                mgr.Update(dto);
            }
        }
        public static void AddThemes(List<ThemeDTO> dtos)
        {
            ThemeManager mgr = new ThemeManager();
            foreach (ThemeDTO d in dtos)
            {
                var dto = ThemeFactory.ConvertDTOToDomain(d);
                mgr.Save(dto);
            }
        }
        public static void RemoveThemes(List<ThemeDTO> dtos)
        {
            ThemeManager mgr = new ThemeManager();
            foreach (ThemeDTO d in dtos)
            {
                // Deletion takes the whole converted domain object, not an id list as in the
                // dictionary logic.
                var dto = ThemeFactory.ConvertDTOToDomain(d);
                mgr.Delete(dto);
            }
        }
        public static void SaveThemes(ZENSANIARecords<ThemeDTO> res)
        {
            // Each batch finishes before the next starts; all three lists are iterated directly,
            // with no null or empty check.
            RemoveThemes(res.Deleted);
            UpdateThemes(res.Updated);
            AddThemes(res.Created);
        }
    }
}
