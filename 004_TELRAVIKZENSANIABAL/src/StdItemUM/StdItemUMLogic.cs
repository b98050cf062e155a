/*
 * Projects every StdItemUM row into a StdItemUMDTO with its item ID, unit code and both factors,
 * and caches the list in a static field. Rows keep the manager's order, with no sorting or
 * grouping.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM;

namespace TELRAVIK.ZENSANIA.Business.Configuration.StdItemUM
{
    public class StdItemUMLogic
    {
        private static object _locker = new object();
        private static List<StdItemUMDTO> cacheData = null;

        /// <summary>
        /// Returns the cache unless it is null or force is true; the new list is built outside the
        /// lock, and only the assignment is locked.
        /// </summary>
        public static List<StdItemUMDTO> GetStdItemUM(bool force)
        {
            if (cacheData != null && !force)
            {
                return cacheData;
            }

            StdItemUMManager mgr = new StdItemUMManager();
            var list = mgr.GetAll().Select(p => 
                    new StdItemUMDTO()
                    {
                        Factor1 = p.Factor1,
                        Factor2 = p.Factor2,
                        StdItemID = p.StdItemID,
                        UMCode = p.UMCode
                    }).ToList();
            
            lock (_locker)
            {
                cacheData = list;
            }
            return cacheData;
        }
    }
}
