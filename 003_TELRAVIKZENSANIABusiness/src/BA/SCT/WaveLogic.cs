/*
 * Pages and edits waves in the same pattern as the theme logic. Reads map manager results through
 * WaveFactory. SaveWaves applies deleted, updated and created DTOs in that order, converting each
 * to a domain object before calling the manager's Delete, Update or Save.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class WaveLogic
    {
        /// <summary>
        /// Gets all Waves.
        /// </summary>
        public static List<WaveDTO> GetAllWaves(PagingOptions pagingOption, List<Filter> filters)
        {
            WaveManager mgr = new WaveManager();
            ZENSANIAList<WaveDTO> er = new ZENSANIAList<WaveDTO>();
            ZENSANIAList<Wave> res = new ZENSANIAList<Wave>();
            res = mgr.GetByCriteria(pagingOption, filters);
            // Only the items of the requested page are returned; the total count from
            // GetByCriteria is dropped.
            return res.Items.Select(p => WaveFactory.ConvertDomainToDTO(p)).ToList();
        }
        /// <summary>
        /// 修改Wave
        /// </summary>
        public static void UpdateWaves(List<WaveDTO> dtos)
        {
            WaveManager mgr = new WaveManager();
            foreach (WaveDTO d in dtos)
            {
                var dto = WaveFactory.ConvertDTOToDomain(d);
                // Unlike the dictionary and menu logic, updates and inserts go through the
                // separate Update and Save calls rather than SaveOrUpdate.
                mgr.Update(dto);
            }
        }
        /// <summary>
        /// 添加Wave
        /// </summary>
        public static void AddWaves(List<WaveDTO> dtos)
        {
            WaveManager mgr = new WaveManager();
            foreach (WaveDTO d in dtos)
            {
                var dto = WaveFactory.ConvertDTOToDomain(d);
                mgr.Save(dto);
            }
        }
        /// <summary>
        /// 批量删除Wave
        /// </summary>
        public static void RemoveWaves(List<WaveDTO> dtos)
        {
            WaveManager mgr = new WaveManager();
            foreach (WaveDTO d in dtos)
            {
                var dto = WaveFactory.ConvertDTOToDomain(d);
                mgr.Delete(dto);
            }
        }
        public static void SaveWaves(ZENSANIARecords<WaveDTO> res)
        {
            // Deletes run before updates and creations, and each list is walked without a null
            // check.
            RemoveWaves(res.Deleted);
            UpdateWaves(res.Updated);
            AddWaves(res.Created);
        }
    }
}
