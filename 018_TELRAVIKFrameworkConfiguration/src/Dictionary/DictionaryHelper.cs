/*
 * Serves dictionary entries by dictionary type from one cached table. The whole list is read once,
 * grouped by type into collections, and looked up by the enum's integer value.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;

namespace TELRAVIK.Framework.Configuration.Dictionary
{
    /// <summary>
    /// 数据字典, 按字典类型
    /// </summary>
    public class DictionaryHelper
    {
        public static readonly DictionaryHelper Instance = new DictionaryHelper();

        private readonly SettingsCache<Dictionary<int, DictionaryItemCollection>> cache =
            new SettingsCache<Dictionary<int, DictionaryItemCollection>>((source, force) =>
                (source.GetAllDictionary(force) ?? new List<DictionaryDTO>())
                    .GroupBy(p => p.Type)
                    .ToDictionary(g => g.Key, g => new DictionaryItemCollection(g)));

        private DictionaryHelper()
        {
        }

        public DictionaryItemCollection this[DictionaryType type]
        {
            get
            {
                DictionaryItemCollection items;
                // A type with no entries yields a new empty collection, never null.
                return cache.Data.TryGetValue((int)type, out items) ? items : new DictionaryItemCollection(new DictionaryDTO[0]);
            }
        }

        internal void Reset(bool force)
        {
            cache.Reset(force);
        }
    }
}
