/*
 * Caches all currency codes with their language code and name in a static list. The whole
 * check-and-load sequence runs under one lock, so concurrent callers wait, and a list loaded by
 * one caller is reused by the next unless force is true.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.Currency
{
    /// <summary>
    /// Currency logic that process business rule for Currency
    /// </summary>
    public class CurrencyLogic
    {
        private static object _locker = new object();
        private static List<CurrencyDTO> cacheData = null;
        public static List<CurrencyDTO> GetCurrencyDTO(bool force)
        {
            lock(_locker)
            {
                if(cacheData != null && force == false)
                {
                    return cacheData;
                }
                // ToList reads all rows before the manager is disposed at the end of the using
                // block.
                using (var manager = new GlobalCurrencyCodeManager())
                {
                    var result = manager.GetAll().Select(p => new CurrencyDTO
                    {
                        CurrencyCode = p.CurrencyCode,
                        LanguageCode = p.LanguageCode,
                        CurrencyName = p.CurrencyName
                    }).ToList();
                    cacheData = result;
                    return result;
                }
            }
        }
    }
}
