/*
 * One dictionary entry: its integer value, its names by language (kept by the base class) and
 * whether it is the default of its type.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.Framework.Configuration.Dictionary
{
    /// <summary>
    /// 数据字典的一项: Key 为字典值, Value 为当前语言的名称
    /// </summary>
    public class DictionaryItem : CultureKeyValuePair<int, string>
    {
        internal DictionaryItem(int key, IDictionary<string, string> names, bool isDefault)
            : base(key, names)
        {
            IsDefault = isDefault;
        }

        internal bool IsDefault { get; private set; }
    }
}
