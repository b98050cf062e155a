/*
 * Builds raw SQL text for real-time inventory queries and runs it through
 * InvSummaryManager.GetByNativeSql, which takes a select clause, the from/where text, an order
 * clause, paging options and the column names to map onto DTO properties. The detail query lists
 * summary rows for one entity and storage area, with item, unit, color, size and description. It
 * adds a TieUp quantity summed from transfer-out and adjustment allocations whose lines are in
 * statuses '10', '51' or '52'. The document query lists those same allocation lines for a single
 * summary row. Both queries take their language filter from the current thread culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.Business.IM
{
    public class InvSummaryLogic
    {
        /// <summary>
        /// 即时库存查询，明细
        /// </summary>
        public static ZENSANIAList<TransformInvSummaryDetailDTO> GetInvSummaryDetail(int entityId, 
            int storageAreaId, string itemCode, int brandId, int year, string waveCode, PagingOptions pagingOptions)
        {
            #region 封装sql条件
            // The culture name, such as "zh-CN", must match the stored LanguageCode values, or the
            // query returns no rows.
            string language = Thread.CurrentThread.CurrentCulture.Name;

            InvSummaryManager manager = new InvSummaryManager();
            #region 主语句
            // TieUp comes from the tipUp derived table joined below; because that join is a left
            // join, it is null for summary rows with no qualifying allocation.
            string sqlSelect = @"select detail.*,tipUp.Qty as TieUp  ";
            StringBuilder sqlFrom = new StringBuilder(@"from (select invs.InvSummaryID,item.ItemCode,UMName,Color.ColorName,size.sizeName,std.ItemDesc,invs.LocationCode,LotNo,invs.BalanceQty from IM_InvSummary invs
                inner join BA_Stditem std on invs.StditemId=std.StditemId
                inner join BA_Item item on invs.ItemID=item.ItemID
                left join BA_ItemAttr itemAttr on invs.ItemID=itemAttr.ItemID
                left join is_color color on itemAttr.Attr1=color.ColorCode
                left join is_size size on itemAttr.Attr2=size.SizeCode
                left join IS_StdItemAdditional stdAdd on invs.StditemId=stdAdd.StdItemID
                inner join BA_GlobalUMCode gum on std.UMCode=gum.UMCode");
            #endregion
            #region 附加where条件
            // Entity and storage area are always applied. Each later filter is added only when
            // set, so an empty code or a brand or year of zero or less is skipped.
            sqlFrom.Append(" where invs.EntityID=" + entityId);
            sqlFrom.Append(" and invs.StorageAreaID=" + storageAreaId);
            if (!string.IsNullOrEmpty(itemCode))
            {
                // Single quotes are doubled to stay inside the SQL literal, so a code like A'B is
                // written as 'A''B'.
                sqlFrom.Append(" and item.ItemCode='" + itemCode.Replace("'", "''") + "'");
            }
            if (brandId > 0)
            {
                sqlFrom.Append(" and std.BrandID=" + brandId);
            }
            if (year > 0)
            {
                sqlFrom.Append(" and std.ListingYear=" + year);
            }
            if (!string.IsNullOrEmpty(waveCode))
            {
                // Because stdAdd is left joined, putting WaveCode in the WHERE clause also drops
                // items that have no additional record whenever a wave code is given.
                sqlFrom.Append(" and stdAdd.WaveCode='" + waveCode.Replace("'", "''") + "'");
            }
            sqlFrom.Append(" and LanguageCode='" + language.Replace("'", "''") + "'");
            // The alias detail is what sqlSelect, the tipUp join and the order clause refer to.
            sqlFrom.Append(") as detail");
            #endregion
            #region 调整作业库存
            // Quantities from both allocation kinds are summed per InvSummaryID. UNION ALL keeps
            // equal rows, so a transfer allocation of 3 and an adjustment allocation of 3 on one
            // summary give TieUp 6.
            sqlFrom.Append(@" left join (select InvSummaryID,cast(sum(Qty) as int) as Qty from (select invToad.InvSummaryID,invToad.Qty from IM_InvTransferOutAllocDetail invToad left join  IM_InvTransferDetail invTd on invToad.InvTransferDetailID=invTd.InvTransferDetailID where invTd.LineStatus in('10','51','52')");
            sqlFrom.Append(@" union all select invAad.InvSummaryID,invAad.Qty from IM_InvAdjustmentAllocDetail invAad left join IM_InvAdjustmentDetail invad on invAad.InvAdjustmentDetailID=invad.InvAdjustmentDetailID where invad.LineStatus in('10','51','52')) as test1 group by InvSummaryID) as tipUp on detail.InvSummaryID=tipUp.InvSummaryID");
            #endregion
            #region  返回字段与pagingOptions
            //返回字段
            string[] returnColumn = new string[]{"InvSummaryID", "ItemCode", "UMName", "ColorName", "sizeName", "ItemDesc", "LocationCode", "LotNo", "BalanceQty", "TieUp"};
            #endregion
            #endregion
            //执行查询
            return manager.GetByNativeSql<TransformInvSummaryDetailDTO>(sqlSelect, sqlFrom.ToString(), "Order by detail.InvSummaryID", pagingOptions, returnColumn);

        }

        /// <summary>
        /// 即时库存查询，单据明细
        /// </summary>
        public static ZENSANIAList<TieUpDetailDTO> GetTipUpDetail(int invSummaryId, PagingOptions pagingOptions)
        {
            #region 封装sql条件
            // Used below to pick the movement type names for the current culture.
            string language = Thread.CurrentThread.CurrentCulture.Name;

            InvSummaryManager manager = new InvSummaryManager();
            #region 主语句
            string sqlSelect = @"select A.*,B.MMTypeName ";
            StringBuilder sqlFrom = new StringBuilder(@"from (select invA.MMTypeCode,invA.InvAdjustmentCode as DocType,N'库存调整' as DocCode,invA.DocumentDate,invAd.LineNumber,invAad.Qty from IM_InvAdjustmentAllocDetail invAad
                    inner join IM_InvAdjustmentDetail invAd on invAad.InvAdjustmentDetailID=invAd.InvAdjustmentDetailID
                    inner join IM_InvAdjustment invA on invAad.invAdjustmentID=invA.invAdjustmentID");
            #endregion
            #region 附加where条件
            // Each half of the union needs its own WHERE clause, so the summary ID and status
            // filters are repeated in the transfer branch.
            sqlFrom.Append(" where invAad.InvSummaryID=" + invSummaryId);
            sqlFrom.Append(" and invAd.LineStatus in('10','51','52')");
            // A plain UNION is used here, so rows that match in all six columns are merged into
            // one.
            sqlFrom.Append(@" union select invT.MMTypeCode,InvT.InvTransferCode as DocType,N'移仓' as DocCode,invT.DocumentDate,InvTD.LineNumber,invOAD.Qty
                        from IM_InvTransferOutAllocDetail invOAD
                        inner join IM_InvTransferDetail InvTD on invOAD.InvTransferDetailID=InvTD.InvTransferDetailID
                        inner join IM_InvTransfer invT on invOAD.InvTransferID=invT.InvTransferID ");
            sqlFrom.Append(" where invOAD.InvSummaryID=" + invSummaryId);
            // Closes derived table A, which the select clause, the movement-type join and the
            // order clause reference.
            sqlFrom.Append(" and InvTD.LineStatus in('10','51','52')) as A");
            // This is an inner join, so documents whose movement type has no row for the current
            // language are dropped.
            sqlFrom.Append(" inner join BA_MovementType B on A.MMTypeCode=B.MMTypeCode");
            sqlFrom.Append(" where B.LanguageCode='" + language.Replace("'", "''") + "'");
            #endregion
            #region  返回字段与pagingOptions
            //返回字段
            string[] returnColumn = new string[]{"MMTypeCode", "DocType", "DocCode", "DocumentDate", "LineNumber", "Qty", "MMTypeName"};
            #endregion
            #endregion
            //执行查询
            return manager.GetByNativeSql<TieUpDetailDTO>(sqlSelect, sqlFrom.ToString(), "order by A.MMTypeCode", pagingOptions, returnColumn);
        }

        /// <summary>
        /// Loads the storage areas belonging to an entity and converts each one to a DTO, keeping
        /// the order the manager returns.
        /// </summary>
        public static IList<StorageAreaDTO> GetStorageAreaByEntityId(int entityId)
        {
            StorageAreaManager manager = new StorageAreaManager();

            IList<StorageArea> storageAreaList = manager.GetByEntityID(entityId);
            IList<StorageAreaDTO> record = new List<StorageAreaDTO>();

            // This result replaces the empty list created just above.
            record = storageAreaList.Select(p => StorageAreaFactory.ConvertDomainToDTO(p)).ToList<StorageAreaDTO>();

            return record;
        }


    }
}
