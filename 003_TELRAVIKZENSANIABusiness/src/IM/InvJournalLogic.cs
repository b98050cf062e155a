/*
 * Fetches one page of inventory journal records that match the given filters and converts each
 * domain record into a transfer object, returning them together with the total match count so
 * callers can page through the full result.
 */
using System.Collections.Generic;
using System.Linq;

using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.Business.Factory.IM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception;


namespace TELRAVIK.ZENSANIA.Business.IM
{
    public class InvJournalLogic
    {
        /// <summary>
        /// 获取库存日记账明细
        /// </summary>
        /// <param name="pagingOption">分页条件</param>
        /// <returns>实体数据列表</returns>
        public static ZENSANIAList<InvJournalDTO> GetInvJournal(PagingOptions pagingOption, List<Filter> filters)
        {
            InvJournalManager manager = new InvJournalManager();
            ZENSANIAList<InvJournalDTO> result = new ZENSANIAList<InvJournalDTO>();

            // The manager applies both the paging options and the filters, so queryResult.Items
            // holds only the current page.
            ZENSANIAList<InvJournal> queryResult = manager.GetByCriteria(pagingOption, filters);

            queryResult.Items.Select(
                p =>
                {
                    return InvJournalFactory.ConvertDomainToDTO(p);
                }
                ).Each(p => result.Items.Add(p));

            // The total comes from the query rather than from result.Items.Count, because the
            // count must cover every matching record and not just this page.
            result.TotalRecordCount = queryResult.TotalRecordCount;

            return result;
        }


    }
}
