/*
 * Builds one StatusDTO holding status names per code and language plus document-type-to-status
 * mappings, and caches it in a static field shared by all instances. There is no force flag and
 * nothing in the class clears the cache, so the first complete load is reused from then on.
 */
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Status
{
    public class StatusLogic
    {
        private static object _locker = new object();
        private static StatusDTO cacheData = null;

        public StatusDTO GetAllStatus()
        {
            if (cacheData != null)
            {
                return cacheData;
            }

            StatusDTO results = new StatusDTO();
            results.StatusData = new Dictionary<int, Dictionary<string, string>>();
            results.StatusMappings = new List<KeyValuePair<int, int>>();
            var dic = results.StatusData;
            using (StatusManager mgr = new StatusManager())
            {
                var items = mgr.GetAll();
                foreach (var item in items)
                {
                    // Each status code gets one inner dictionary from language to name, and the
                    // first name for a language wins: rows (3, en, Open) and then (3, en, Opened)
                    // keep only Open.
                    if (!dic.ContainsKey(item.StatusCode))
                    {
                        dic.Add(item.StatusCode, new Dictionary<string, string>());
                    }
                    var sub = dic[item.StatusCode];
                    if (!sub.ContainsKey(item.LanguageCode))
                    {
                        sub.Add(item.LanguageCode, item.StatusName);
                    }
                }
            }
            var list = results.StatusMappings;
            {
                using (StatusMappingManager mgr = new StatusMappingManager())
                {
                    var items = mgr.GetAll();
                    foreach (var item in items)
                    {
                        // Pairs are appended in the order the manager returns them, so one
                        // document type can map to several statuses and duplicate pairs are kept.
                        list.Add(new KeyValuePair<int, int>(item.DocTypeCode, item.StatusCode));
                    }
                }
            }
            lock (_locker)
            {
                cacheData = results;
                return results;
            }
        }
    }
}
