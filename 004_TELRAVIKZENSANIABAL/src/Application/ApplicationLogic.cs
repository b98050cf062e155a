/*
 * Loads application records, groups them by application code and keeps the result in a static
 * cache shared by all callers. Each ApplicationDTO holds one code and a dictionary from language
 * code to application name, and the list follows ascending code order.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Application
{
    public class ApplicationLogic
    {
        private static object _locker = new object();
        private static List<ApplicationDTO> cacheData = null;

        /// <summary>
        /// Returns the cached list unless it is null or force is true; otherwise it rebuilds the
        /// list from the manager and replaces the cache.
        /// </summary>
        public static List<ApplicationDTO> GetApplication(bool force)
        {
            if (cacheData != null && !force)
            {
                return cacheData;
            }

            ApplicationManager mgr = new ApplicationManager();
            var results = mgr.GetAll()
                .OrderBy(p => p.ApplicationCode);

            List<ApplicationDTO> list = new List<ApplicationDTO>();
            ApplicationDTO dto;
            foreach (var item in results)
            {
                //query whether there is a translation list
                dto = list.SingleOrDefault(p => p.Key == item.ApplicationCode);

                //if the record does not exist, create it and add it to the list
                if (dto  == null)
                {
                    dto = new ApplicationDTO();
                    dto.Key = item.ApplicationCode;
                    dto.ApplicationValue = new Dictionary<string, string>();
                    list.Add(dto);
                }
                // Rows for code A in en and fr end up in one DTO with two entries, but a second
                // row with the same code and language makes Add throw.
                dto.ApplicationValue.Add(item.LanguageCode, item.ApplicationName);
            }
            lock (_locker)
            {
                cacheData = list;
            }
            return list;
        }
    }
}
