/*
 * Reads and saves per-user home-page settings. A user with no rows of their own gets the rows
 * stored under user id 0 instead. Saving converts each DTO and calls SaveOrUpdate on it in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class MyHomeSettingLogic
    {
        static List<MyHomeSettingDTO> GetDefaultSetting()
        { 
            MyHomeSettingManager mgr= new MyHomeSettingManager();
            // User id 0 holds the default set that GetMyHomeSettings falls back to.
            return mgr.GetByUID(0).Select(p => MyHomeSettingFactory.ConvertDomainToDTO(p)).ToList();
        }
        /// <summary>
        /// 根据userId获取配置，
        /// 如果获得的结果是0，则返回默认配置
        /// </summary>
        public static List<MyHomeSettingDTO> GetMyHomeSettings(int userId)
        {
            MyHomeSettingManager mgr = new MyHomeSettingManager();
            List<MyHomeSetting> mhsLs = mgr.GetByUID(userId).ToList();
            var result = new List<MyHomeSettingDTO>();
            result = mhsLs.Select(p => MyHomeSettingFactory.ConvertDomainToDTO(p)).ToList();
            // The fallback depends on the converted count: a user with zero rows triggers a second
            // query for id 0.
            if (result.Count<1)
                result= GetDefaultSetting();
           return result;
        }

        public static void SaveMyHomeSetting(List<MyHomeSettingDTO> dtos)
        {
            MyHomeSettingManager mgr = new MyHomeSettingManager();
            foreach (var d in dtos)
            {
                var dto = MyHomeSettingFactory.ConvertDTOToDomain(d);
                mgr.SaveOrUpdate(dto);
            }
        }
    }
}
