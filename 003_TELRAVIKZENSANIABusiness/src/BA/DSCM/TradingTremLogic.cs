/*
 * Static service methods for trading terms. Each call creates its own TradingTermManager and uses
 * TradingTermFactory to convert between TradingTerm domain objects and TradingTermDTO. Reads
 * return a paged DTO list with its record count, or a single DTO. Saves convert the incoming DTO
 * to a domain object first. Deletes pass the id list straight to the manager. No state is kept
 * between calls.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;

namespace TELRAVIK.ZENSANIA.Business.BA.DSCM
{
  public   class TradingTremLogic
    {
      public static ZENSANIAList<TradingTermDTO> GetTradingTrem(PagingOptions pagingOption, List<Filter> filters)
      {
          var mh = new TradingTermManager();
          ZENSANIAList<TradingTermDTO> result = new ZENSANIAList<TradingTermDTO>();
          ZENSANIAList<TradingTerm> tradingTermList = mh.GetByCriteria(pagingOption, filters);
          // Each domain item on the returned page is converted and added to a new list. The list
          // starts empty, so TotalRecordCount has to be copied over from the manager's list on the
          // next step.
          tradingTermList.Items.Select(p => TradingTermFactory.ConvertDomainToDTO(p)).
              Each(p => result.Items.Add(p));
          result.TotalRecordCount = tradingTermList.TotalRecordCount;
          return result;
      }

      public static TradingTermDTO SaveOrUpdateTrading(TradingTermDTO termDto)
      {
          var mh = new TradingTermManager();
          TradingTerm term = TradingTermFactory.ConvertDTOToDomain(termDto);
          mh.SaveOrUpdate(term);
          // An Id of 0 marks a new term. The domain object's Id after saving is copied into the
          // same DTO that the caller passed in, which is then returned.
          if (termDto.Id == 0)
          {
              termDto.Id = term.Id;
          }
          return termDto;
      }

      public static TradingTermDTO GetTradingTremById(int id)
      {
          var mh = new TradingTermManager();
          TradingTerm term = new TradingTerm();
          term = mh.LoadById(id);
          TradingTermDTO termDto = new TradingTermDTO();
          // If no term is found, an empty new DTO is returned instead of null, so callers must
          // inspect it rather than test for null.
          if (term != null)
          {
              termDto = TradingTermFactory.ConvertDomainToDTO(term);
          }
          return termDto;
      }

      public static void DeleteTradingTrem(List<int> ids)
      {
          var tradingTremManager = new TradingTermManager();
          tradingTremManager.Delete(ids);
         
      }
      
    }
}
