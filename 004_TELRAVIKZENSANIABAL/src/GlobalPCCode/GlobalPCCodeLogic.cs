/*
 * Loads the PC code descriptions ordered by code and caches them as a flat list, one
 * GlobalPCCodeDTO per stored row and language.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode;

namespace TELRAVIK.ZENSANIA.Business.Configuration.GlobalPCCode
{
    public class GlobalPCCodeLogic
    {
        private static object _locker = new object();

        private static List<GlobalPCCodeDTO> cacheData = null;

        /// <summary>
        /// The cache check and the reload both run under the lock, so only one caller rebuilds at a
        /// time; force true always reloads and replaces the cache.
        /// </summary>
        public static List<GlobalPCCodeDTO> GetGlobalPCCode(bool force)
        {
            lock (_locker)
            {
                if (cacheData != null && !force)
                {
                    return cacheData;
                }

                GlobalPCCodeManager mgr = new GlobalPCCodeManager();

                var result = mgr.GetAll().OrderBy(p => p.PCCode)
                    .Select(p => new GlobalPCCodeDTO()
                        {
                            Code = p.PCCode,
                            Description = p.PCDesc,
                            LanguageCode = p.LanguageCode
                        });
                // ToList makes the deferred Select run once, here inside the lock.
                cacheData = result.ToList();
                return cacheData;
            }
        }
    }
}
