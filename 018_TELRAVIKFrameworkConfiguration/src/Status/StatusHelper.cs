/*
 * Gives status names and per-document-type status lists from one cached StatusDTO. StatusData maps
 * a status value to its names by language. StatusMappings pairs a document type with a status
 * value, and each pair found for a type becomes an entry in the returned collection.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status;

namespace TELRAVIK.Framework.Configuration.Status
{
    /// <summary>
    /// 状态的名称 (当前语言), 及各单据类型可用的状态
    /// </summary>
    public class StatusHelper
    {
        public static readonly StatusHelper Instance = new StatusHelper();

        private readonly SettingsCache<StatusDTO> cache = new SettingsCache<StatusDTO>((source, force) => source.GetAllStatus());

        private StatusHelper()
        {
        }

        /// <summary>
        /// 状态的名称; 未知状态为 null
        /// </summary>
        public string this[int status]
        {
            get { return Pair(status).Value; }
        }

        /// <summary>
        /// 单据类型的各状态
        /// </summary>
        public StatusCollection this[DocumentTypes docType]
        {
            get
            {
                List<KeyValuePair<int, int>> mappings = cache.Data.StatusMappings ?? new List<KeyValuePair<int, int>>();
                // A new collection is built on every call; a mapped status with no names still
                // gives an entry, with null names.
                return new StatusCollection(mappings.Where(p => p.Key == (int)docType).Select(p => Pair(p.Value)));
            }
        }

        private CultureKeyValuePair<int, string> Pair(int status)
        {
            Dictionary<string, string> names = null;
            // Null StatusData or an unknown status leaves names null.
            if (cache.Data.StatusData != null)
            {
                cache.Data.StatusData.TryGetValue(status, out names);
            }
            return new CultureKeyValuePair<int, string>(status, names);
        }

        internal void Reset(bool force)
        {
            cache.Reset(force);
        }
    }
}
