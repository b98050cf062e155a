/*
 * Pages through lot numbers, counts the lots that match a standard item, lot number and BG entity,
 * loads one lot, and saves a lot while handing back its Id. LotMasterManager does the storage
 * work, and LotMasterFactory maps between LotMaster and LotMasterDTO. GetLotNoList returns a
 * ZENSANIAList rather than a plain list, so the record count reported by the manager reaches the
 * caller along with the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.Business.Factory.IM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class LotMasterLogic
    {
        /// <summary>
        /// 获取批号列表
        /// </summary>
        /// <returns></returns>
        public static ZENSANIAList<LotMasterDTO> GetLotNoList(PagingOptions pagingOption, List<Filter> filters)
        {
            LotMasterManager lotMasterMgr = new LotMasterManager();
            ZENSANIAList<LotMasterDTO> resultList = new ZENSANIAList<LotMasterDTO>();
            ZENSANIAList<LotMaster> lotMasterList = null;
            lotMasterList = lotMasterMgr.GetByCriteria(pagingOption, filters);
            // Each LotMaster on the returned page is converted and appended to resultList.Items in
            // the order the manager gave.
            lotMasterList.Items.Select(p => LotMasterFactory.ConvertDomainToDTO(p)).Each(p => resultList.Items.Add(p));
            // The count is copied from the manager's result, since resultList is built separately
            // and would otherwise not carry it.
            resultList.TotalRecordCount = lotMasterList.TotalRecordCount;
            return resultList;
        }

        /// <summary>
        /// 判断批号是否重复
        /// </summary>
        /// <param name="stdItemId"></param>
        /// <param name="lotNo"></param>
        /// <returns></returns>
        public static int CheckLotNo(int stdItemId, string lotNo, int BGId)
        {
            LotMasterManager lotMasterMgr = new LotMasterManager();
            IList<Filter> filters = new List<Filter>();
            // These three equality filters on standard item Id, lot number and BG entity Id form
            // the duplicate check.
            filters.Add(Filter.Equal("StdItem.Id", stdItemId));
            filters.Add(Filter.Equal("LotNo", lotNo));
            filters.Add(Filter.Equal("BGEntity.Id", BGId));
            ZENSANIAList<LotMaster> lotMasterList = lotMasterMgr.GetByCriteria(filters);
            // The number of matches is returned rather than a bool, so 0 means no lot with this
            // number exists yet for the item and BG entity.
            int count = lotMasterList.Items.Count();
            return count;
        }

        /// <summary>
        /// 查找批号
        /// </summary>
        /// <returns></returns>
        public static LotMasterDTO LoadLotNoById(int LotId)
        {
            LotMasterDTO lotMasterDTO = new LotMasterDTO();
            LotMaster lotMaster = new LotMaster();
            LotMasterManager mgr = new LotMasterManager();
            lotMaster = mgr.LoadById(LotId);
            // The loaded domain object is converted to the DTO that is returned.
            lotMasterDTO = LotMasterFactory.ConvertDomainToDTO(lotMaster);
            return lotMasterDTO;
        }


        /// <summary>
        /// 保存或者更新批号
        /// </summary>
        /// <param name="lotMasterDto"></param>
        /// <returns></returns>
        public static LotMasterDTO SaveOrUpdate(LotMasterDTO lotMasterDto)
        {
            LotMasterManager lotMasterMgr = new LotMasterManager();
            LotMaster linkerDomain = LotMasterFactory.ConvertDTOToDomain(lotMasterDto);
            lotMasterMgr.SaveOrUpdate(linkerDomain);
            // For a new lot (Id 0), the Id found on the domain object after the save is copied
            // back. For example, a DTO sent with Id 0 comes back carrying the Id the saved
            // LotMaster holds, while an existing Id is left as it was.
            if (lotMasterDto.Id == 0)
            {
                lotMasterDto.Id = linkerDomain.Id;
            }
            return lotMasterDto;
        }
    }
}
