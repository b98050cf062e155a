/*
 * Loads every global currency code and returns them as DTOs in a single unpaged list, without
 * filtering or sorting.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class GlobalCurrencyLogic
    {
        public static ZENSANIAList<GlobalCurrencyCodeDTO> GetAllCurrency()
        {
            GlobalCurrencyCodeManager mgr = new GlobalCurrencyCodeManager();
            ZENSANIAList<GlobalCurrencyCodeDTO> results = new ZENSANIAList<GlobalCurrencyCodeDTO>();

            List<GlobalCurrencyCode> items = mgr.GetAll().ToList();
            foreach (var item in items)
            {
                results.Items.Add(GlobalCurrencyCodeFactory.ConvertDomainToDTO(item));
            }
            // With no paging, the total record count is just the number of items, e.g. 12 codes
            // gives 12.
            results.TotalRecordCount = results.Items.Count;
            return results;
        }
    }
}
