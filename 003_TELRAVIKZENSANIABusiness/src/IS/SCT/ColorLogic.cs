/*
 * Reads, adds, updates and removes colors, converting between Color entities and ColorDTO objects
 * through ColorFactory. Reads go through the manager's criteria query; writes convert each DTO
 * into a fresh entity and pass it to the matching manager call one item at a time.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.IS.SCT
{
    public class ColorLogic
    {
        //Get color list
        public static List<ColorDTO> GetAllColors(PagingOptions pagingOption ,List<Filter> filters)
        {
            // The list created on 283 is replaced by the query result, and only its items are
            // returned, so the total record count is dropped.
            ColorManager mgr = new ColorManager();
            ZENSANIAList<ColorDTO> colorDTOs = new ZENSANIAList<ColorDTO>();
            ZENSANIAList<Color> colors = new ZENSANIAList<Color>();

            colors = mgr.GetByCriteria(pagingOption, filters);

            return colors.Items.Select(p =>
                {
                    return ColorFactory.ConvertDomainToDTO(p);
                }).ToList();
        }

        public static void UpdateColors(List<ColorDTO> dtos)
        {
            ColorManager colorMgr = new ColorManager();

            foreach (ColorDTO itemDto in dtos)
            {
                // Each DTO becomes a new entity rather than a loaded one, and Update is called for
                // it by itself.
                Color c = ColorFactory.ConvertDTOToDomain(itemDto);

                colorMgr.Update(c);
            }
        }

        public static void AddColors(List<ColorDTO> dtos)
        {
            ColorManager colorMgr = new ColorManager();

            foreach (ColorDTO itemDto in dtos)
            {
                Color c = ColorFactory.ConvertDTOToDomain(itemDto);

                colorMgr.Save(c);
            }
        }

        public static void RemoveColors(List<ColorDTO> dtos)
        {
            ColorManager colorMgr = new ColorManager();

            foreach (ColorDTO itemDto in dtos)
            {
                // Deletion also uses the converted entity, not one loaded by id.
                Color c = ColorFactory.ConvertDTOToDomain(itemDto);
                colorMgr.Delete(c);
            }
        }

        public static List<ColorDTO> GetColorsByFilter(List<Filter> filters)
        {
            ColorManager colorMgr = new ColorManager();
            // This overload takes filters only, with no paging options.
            ZENSANIAList<Color> colors = colorMgr.GetByCriteria(filters);

            return colors.Items.Select(p => { return ColorFactory.ConvertDomainToDTO(p); }).ToList();
        }
    }
}
