/*
 * Builds the active dictionary entries, each with its names per language, and caches them in a
 * static list. GetAllDictionary is an instance method, but the cache is static and shared across
 * all instances; force true rebuilds it.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Dictionary
{
    /// <summary>
    /// Dictionary logic that process business rule for Dictionary
    /// </summary>
    public class DictionaryLogic
    {
        private static object _locker = new object();
        private static List<DictionaryDTO> cacheData = null;
        public List<DictionaryDTO> GetAllDictionary(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }

            var dicLangManager = new DictionaryLnManager();
            // All language rows are read once up front and then matched to each entry in memory.
            var dicLangs = dicLangManager.GetAll();
            var manager = new DictionaryManager();
            var dics = manager.GetByCriteria(TELRAVIK.Framework.Common.Collections.Filter.Equal("Status", (int)StatusValues.Active));
            var result = new List<DictionaryDTO>();
            foreach (var dic in dics.Items)
            {
                var o = new DictionaryDTO()
                {
                    IsDefault = dic.IsDefault_Bool,
                    Key = dic.DicValue,
                    Type = int.Parse(dic.DictionaryTypeCoDictionaryType.Id),
                    SeqNumber = dic.SeqNumber
                };
                // Maps language code to name for this entry; ToDictionary throws if one entry has
                // two rows with the same language code, and gives an empty map if it has none.
                o.DicValue = dicLangs.Where(p => p.Dictionary.Id == dic.Id).ToDictionary(p => p.LanguageCode, p => p.DicName);

                result.Add(o);
            }
            lock(_locker)
            {
                cacheData = result;
            }
            return result;
        }
       
    }

}
