/*
 * Maps trimmed codes to names in several languages for one kind of setting, kept in a
 * SettingsCache and filled by the delegate passed in. The static ByCulture and Plain build such a
 * table from source rows, and Find looks a code up; GeographicHelper uses these statics too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;

namespace TELRAVIK.Framework.Configuration
{
    /// <summary>
    /// 编码到名称 (计量单位, 颜色, 尺码): this[code] 为当前语言的名称, 未知编码为 null
    /// </summary>
    public class NameHelper
    {
        private readonly SettingsCache<Dictionary<string, CultureKeyValuePair<string, string>>> cache;

        internal NameHelper(Func<IGlobalSettings, bool, Dictionary<string, CultureKeyValuePair<string, string>>> read)
        {
            cache = new SettingsCache<Dictionary<string, CultureKeyValuePair<string, string>>>(read);
        }

        public string this[string code]
        {
            get { return Find(cache.Data, code); }
        }

        internal void Reset(bool force)
        {
            cache.Reset(force);
        }

        internal static string Find(Dictionary<string, CultureKeyValuePair<string, string>> names, string code)
        {
            CultureKeyValuePair<string, string> pair;
            // The code is trimmed to match the keys, which were trimmed when built, so " KG "
            // finds "KG"; a null or absent code gives null.
            return code != null && names.TryGetValue(code.Trim(), out pair) ? pair.Value : null;
        }

        /// <summary>
        /// 各语言各一行的名称, 按编码合成
        /// </summary>
        internal static Dictionary<string, CultureKeyValuePair<string, string>> ByCulture<T>(IEnumerable<T> rows,
            Func<T, string> code, Func<T, string> languageCode, Func<T, string> name)
        {
            return (rows ?? Enumerable.Empty<T>())
                .GroupBy(p => code(p).Trim())
                .ToDictionary(g => g.Key, g => new CultureKeyValuePair<string, string>(g.Key,
                    g.GroupBy(languageCode).ToDictionary(l => l.Key, l => name(l.First()))));
        }

        /// <summary>
        /// 不分语言的名称
        /// </summary>
        internal static Dictionary<string, CultureKeyValuePair<string, string>> Plain<T>(IEnumerable<T> rows,
            Func<T, string> code, Func<T, string> name)
        {
            return (rows ?? Enumerable.Empty<T>())
                .GroupBy(p => code(p).Trim())
                .ToDictionary(g => g.Key, g => new CultureKeyValuePair<string, string>(g.Key,
                    new Dictionary<string, string> { { string.Empty, name(g.First()) } }));
        }
    }
}
