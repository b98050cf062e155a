/*
 * Holds the entries of one dictionary type, sorted by sequence number when built, and finds the
 * default entry or the entry for a value.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;

namespace TELRAVIK.Framework.Configuration.Dictionary
{
    /// <summary>
    /// 一个字典类型的各项, 按顺序号排列
    /// </summary>
    public class DictionaryItemCollection
    {
        private readonly List<DictionaryItem> items;

        internal DictionaryItemCollection(IEnumerable<DictionaryDTO> dictionaries)
        {
            // OrderBy is stable, so entries with equal sequence numbers keep their source order.
            items = dictionaries.OrderBy(p => p.SeqNumber)
                .Select(p => new DictionaryItem(p.Key, p.DicValue, p.IsDefault))
                .ToList();
        }

        public IEnumerable<DictionaryItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// 标为默认的一项; 没有时为 null
        /// </summary>
        public DictionaryItem DefaultItem
        {
            get { return items.FirstOrDefault(p => p.IsDefault); }
        }

        /// <summary>
        /// 字典值为 key 的一项; 没有时为一个没有名称的项
        /// </summary>
        public DictionaryItem this[int key]
        {
            // A missing key gives a new item with that key and no names rather than null; among
            // duplicate keys, the first in sequence wins.
            get { return items.FirstOrDefault(p => p.Key == key) ?? new DictionaryItem(key, null, false); }
        }
    }
}
