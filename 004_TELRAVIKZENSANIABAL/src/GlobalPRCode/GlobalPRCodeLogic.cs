/*
 * Caches all global PR codes, ordered by PRCode, each with its description and language code, in a
 * static list. The whole method runs under one lock, so a concurrent caller waits and then gets
 * the list the first one stored unless it passes force true.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.GlobalPRCode
{
    /// <summary>
    /// GlobalPRCode logic that process business rule for GlobalPRCode
    /// </summary>
    public class GlobalPRCodeLogic
    {
        private static object _locker = new object();
        private static List<GlobalPRCodeDTO> cacheData = null;
        public static List<GlobalPRCodeDTO> GetGlobalPRCode(bool force)
        {
            lock(_locker)
            {
                if(cacheData != null && force == false)
                {
                    return cacheData;
                }

                var dbManager = new GlobalPRCodeManager();
                // Building this query reads no data; the rows are fetched when ToList runs below,
                // still inside the lock.
                var items = dbManager.GetAll()
                    .OrderBy(p => p.PRCode)
                    .Select(p => new GlobalPRCodeDTO
                    {
                        Code = p.PRCode,
                        Description = p.PRDesc,
                        LanguageCode = p.LanguageCode
                    });
                cacheData = items.ToList();
                return cacheData;
            }
        }
    }
}
