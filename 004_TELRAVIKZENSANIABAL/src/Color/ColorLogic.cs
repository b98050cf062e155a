/*
 * Loads every color from the manager, ordered by color code, as key/value pairs of code and name,
 * and caches the result in a static list. Calls with force false return the cached list once it
 * exists, and every such caller gets that same list object.
 */
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.Color
{
    /// <summary>
    /// Color logic that process business rule for Color
    /// </summary>
    public class ColorLogic
    {
        private static object _locker = new object();
        private static List<ColorDTO> cacheData = null;
        public static List<ColorDTO> GetColor(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }

            var items = new ColorManager()
                .GetAll()
                .OrderBy(p => p.ColorCode);
            List<ColorDTO> result = items.Select(p => new ColorDTO
            {
                Key = p.ColorCode,
                Value = p.ColorName
            }).ToList();

            // The lock guards only the cache swap; the null check above runs outside it.
            lock(_locker)
            {
                cacheData = result;
            }

            return result;
        }
    }
}
