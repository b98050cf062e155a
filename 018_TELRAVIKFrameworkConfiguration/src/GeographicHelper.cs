/*
 * Gives country, region and city names by code in the current language from one cached snapshot.
 * The first use reads all geographic data from the source and builds three code-to-names tables
 * with NameHelper.ByCulture. Each lookup trims the code and returns null for a null or unknown
 * code.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.Common;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic;

namespace TELRAVIK.Framework.Configuration
{
    /// <summary>
    /// 国家, 地区与城市的名称 (当前语言)
    /// </summary>
    public class GeographicHelper
    {
        private class Names
        {
            public Dictionary<string, CultureKeyValuePair<string, string>> Countries;
            public Dictionary<string, CultureKeyValuePair<string, string>> Regions;
            public Dictionary<string, CultureKeyValuePair<string, string>> Cities;
        }

        private readonly SettingsCache<Names> cache = new SettingsCache<Names>((source, force) =>
        {
            // A null answer becomes a new DTO; ByCulture accepts its lists even when they are
            // null.
            GeographicDTO geographic = source.GetGeographic() ?? new GeographicDTO();
            return new Names
            {
                Countries = NameHelper.ByCulture(geographic.Countries, p => p.Code, p => p.LanguageCode, p => p.Name),
                Regions = NameHelper.ByCulture(geographic.Regions, p => p.Code, p => p.LanguageCode, p => p.Name),
                Cities = NameHelper.ByCulture(geographic.Cities, p => p.Code, p => p.LanguageCode, p => p.Name)
            };
        });

        internal GeographicHelper()
        {
        }

        public string GetCountryName(string code)
        {
            return NameHelper.Find(cache.Data.Countries, code);
        }

        public string GetRegionName(string code)
        {
            return NameHelper.Find(cache.Data.Regions, code);
        }

        public string GetCityName(string code)
        {
            return NameHelper.Find(cache.Data.Cities, code);
        }

        /// <summary>
        /// Drops the snapshot; the next name lookup reads the source again.
        /// </summary>
        internal void Reset(bool force)
        {
            cache.Reset(force);
        }
    }
}
