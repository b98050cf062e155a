/*
 * Loads active attribute settings from the manager, keyed by attribute number with the display
 * name as value, and keeps them in one static list shared by all callers. That list is reused
 * until force is true, and then it is rebuilt.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Configuration.AttrSetting
{
    /// <summary>
    /// AttrSetting logic that process business rule for AttrSetting
    /// </summary>
    public class AttrSettingLogic
    {
        private static object _locker = new object();
        private static List<AttrSettingDTO> cacheData = null;
        public static List<AttrSettingDTO> GetAttrSetting(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }

            AttrSettingManager manager = new AttrSettingManager();
            // Status is stored as a number, so it is turned into StatusValues and only Active rows
            // remain, sorted by AttrNo.
            var items = manager.GetAll().Where(p => (StatusValues)Enum.ToObject(typeof(StatusValues), p.Status) == StatusValues.Active).OrderBy(p => p.AttrNo);
          

            List<AttrSettingDTO> result = items.Select(p => new AttrSettingDTO
            {
                Key = p.AttrNo.ToString(),
                Value = p.AttrDisplayName
            }).ToList();

            // Only the assignment is locked; the cache check above is not, so simultaneous first
            // calls may each load the data.
            lock(_locker)
            {
                cacheData = result;
            }

            return result;

        }
       
    }

}
