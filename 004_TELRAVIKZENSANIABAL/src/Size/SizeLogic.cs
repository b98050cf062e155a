/*
 * Loads every size from the manager as key/value pairs of size code and name and caches them in a
 * static list. Sizes are ordered by SortNo rather than by code, so that sort order is kept in the
 * cache.
 */
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.Size
{
    /// <summary>
    /// Size logic that process business rule for Size
    /// </summary>
    public class SizeLogic
    {
        private static object _locker = new object();
        private static List<SizeDTO> cacheData = null;
        public static List<SizeDTO> GetSize(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }

            var items = new SizeManager()
                .GetAll()
                .OrderBy(p => p.SortNo);
            List<SizeDTO> result = items.Select(p => new SizeDTO
            {
                Key = p.SizeCode,
                Value = p.SizeName
            }).ToList();

            // Only the assignment is locked; with force false, callers get the same list object
            // that was stored here.
            lock(_locker)
            {
                cacheData = result;
            }

            return result;
        }
    }
}
