/*
 * Loads countries, regions and cities in every language from their managers, trims each text
 * field, and keeps the combined GeographicDTO in a static cache shared by every instance. The
 * whole load runs under the lock, so concurrent first callers wait and then get the same cached
 * object. Nothing in the class clears the cache, so data changed after the first load is not
 * picked up here.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Geographic
{
    /// <summary>
    /// 地区信息操作业务类
    /// </summary>
    public class GeographicLogic
    {
        private static object _locker = new object();
        /// <summary>
        /// Set only at the end of a successful load, so an exception from any manager leaves it
        /// null and the next call tries again.
        /// </summary>
        private static GeographicDTO cacheData = null;

        /// <summary>
        /// 获取地区信息
        /// </summary>
        /// <returns></returns>
        public GeographicDTO GetGeographic()
        {
            lock (_locker)
            {
                if (cacheData != null)
                {
                    return cacheData;
                }

                var result = new GeographicDTO();

                //国家
                using (GlobalCountryCodeManager gcm = new GlobalCountryCodeManager())
                {
                    // ToList runs the query here, before the using block disposes the manager; a
                    // null code, language or name makes Trim throw.
                    result.Countries = gcm.GetAll()
                        .Select(p => new CountryDTO()
                        {
                            Code = p.CountryCode.Trim(),
                            LanguageCode = p.LanguageCode.Trim(),
                            Name = p.CountryName.Trim()
                        }).ToList();
                }

                //市
                using (CityManager cm = new CityManager())
                {
                    result.Cities = cm.GetAll()
                        .Select(p => new CityDTO()
                        {
                            CountryCode = p.CountryCode.Trim(),
                            RegionCode = p.RegionCode.Trim(),
                            Code = p.CityCode.Trim(),
                            LanguageCode = p.LanguageCode.Trim(),
                            Name = p.CityName.Trim()
                        }).ToList();
                }

                //地区
                using (RegionManager rm = new RegionManager())
                {
                    result.Regions = rm.GetAll()
                        .Select(p => new RegionDTO()
                        {
                            CountryCode = p.CountryCode.Trim(),
                            Code = p.RegionCode.Trim(),
                            LanguageCode = p.LanguageCode.Trim(),
                            Name = p.RegionName.Trim()
                        }).ToList();
                }

                cacheData = result;
                return result;
            }
        }

    }
}
