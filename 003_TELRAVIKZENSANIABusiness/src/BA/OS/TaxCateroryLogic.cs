/*
 * Static service methods for tax categories and tax assignments, both built on the same pattern.
 * Each method creates a manager, and a factory converts between domain objects and DTOs. Paged
 * summaries copy the converted items and the manager's TotalRecordCount into a new list. Single
 * loads return an empty DTO when nothing matches, and saves write the saved object's Id back into
 * the DTO passed in. Only the two summary methods wrap their manager in using, so only those
 * managers are disposed when the method returns. BindTaxCategory returns every category that the
 * manager yields for one BgId.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.FI;

namespace TELRAVIK.ZENSANIA.Business.BA.OS
{
   public  class TaxCateroryLogic
    {

       public static ZENSANIAList<TaxCategoryDTO> GetTaxCategorySummary(PagingOptions pagingOption, List<Filter> filters)
       {
           // The manager is disposed when control leaves this block, whether through the return or
           // through an exception from GetByCriteria.
           using (TaxCategoryManager oh = new TaxCategoryManager())
           {
               ZENSANIAList<TaxCategoryDTO> result = new ZENSANIAList<TaxCategoryDTO>();
               ZENSANIAList<TaxCategory> taxCategoryList = oh.GetByCriteria(pagingOption, filters);
               // Items are converted one by one into the new list. The total is copied separately
               // because the new list starts with its own empty count.
               taxCategoryList.Items.Select(p => TaxCategoryFactory.ConvertDomainToDTO(p)).
                   Each(p => result.Items.Add(p));
               result.TotalRecordCount = taxCategoryList.TotalRecordCount;
               return result;
           } 
       }

       public static TaxCategoryDTO LoadTaxCategoryById(int id)
       {
           var mh = new TaxCategoryManager();
           TaxCategory domainObj = new TaxCategory();
           domainObj = mh.LoadById(id);
           TaxCategoryDTO dtoList = new TaxCategoryDTO();
           // When LoadById finds nothing, the caller gets a blank TaxCategoryDTO rather than null.
           if (domainObj != null)
           {
               dtoList = TaxCategoryFactory.ConvertDomainToDTO(domainObj);
           }
           return dtoList;
       }

       public static void DeleteTaxCategory(List<int> ids)
       {
           var mh = new TaxCategoryManager();
           mh.Delete(ids);
       }

       public static TaxCategoryDTO SaveOrUpdateTaxCategory(TaxCategoryDTO taxCategoryDto)
       {
           var mh = new TaxCategoryManager();
           // The converted domain object is what gets saved. Apart from a new Id, nothing the save
           // changes on it is copied back into the returned DTO.
           TaxCategory domainObj = TaxCategoryFactory.ConvertDTOToDomain(taxCategoryDto);
           mh.SaveOrUpdate(domainObj);
           // 如果是新增，需要传递回ID
           if (taxCategoryDto.Id == 0)
           {
               taxCategoryDto.Id = domainObj.Id;
           }
           return taxCategoryDto;
       }

       public static ZENSANIAList<TaxAssignmentDTO> GetTaxAssignmenSummary(PagingOptions pagingOption, List<Filter> filters)
       {
           // Disposed on leaving the block, just like the category summary manager.
           using (TaxAssignmentManager oh = new TaxAssignmentManager())
           {
               ZENSANIAList<TaxAssignmentDTO> result = new ZENSANIAList<TaxAssignmentDTO>();
               ZENSANIAList<TaxAssignment> taxAssignmentList = oh.GetByCriteria(pagingOption, filters);
               taxAssignmentList.Items.Select(p => TaxAssignmentFactory.ConvertDomainToDTO(p)).
                   Each(p => result.Items.Add(p));
               result.TotalRecordCount = taxAssignmentList.TotalRecordCount;
               return result;
           } 
       }
       public static void DeleteTaxAssignment(List<int> ids)
       {
           var mh = new TaxAssignmentManager();
           mh.Delete(ids);
       }
       public static TaxAssignmentDTO LoadTaxAssignmentById(int id)
       {
           var mh = new TaxAssignmentManager();
           TaxAssignment domainObj = new TaxAssignment();
           domainObj = mh.LoadById(id);
           TaxAssignmentDTO dtoList = new TaxAssignmentDTO();
           // When no assignment exists for the id, the caller gets a blank TaxAssignmentDTO rather
           // than null.
           if (domainObj != null)
           {
               dtoList = TaxAssignmentFactory.ConvertDomainToDTO(domainObj);
           }
           return dtoList;
       }

       /// <summary>
       /// Binding that ddl of TaxCagetory
       /// </summary>
       /// <param name="BgId"></param>
       /// <returns></returns>
       public static IList<TaxCategoryDTO> BindTaxCategory(int BgId)
       {
           var mh = new TaxCategoryManager();
           // ToList enumerates GetByBGID's result and converts every entry right here. The caller
           // gets a finished list, typed as IList.
           List<TaxCategoryDTO> taxCategoryDto = mh.GetByBGID(BgId).Select(p => TaxCategoryFactory.ConvertDomainToDTO(p)).ToList();
           return taxCategoryDto;


       }

       public static TaxAssignmentDTO SaveOrUpdateTaxAssignment(TaxAssignmentDTO taxAssignmentDto)
       {
           var mh = new TaxAssignmentManager();
           // Same save flow as tax categories: convert, save, and copy the Id back into the DTO
           // only when it was 0.
           TaxAssignment domainObj = TaxAssignmentFactory.ConvertDTOToDomain(taxAssignmentDto);
           mh.SaveOrUpdate(domainObj);
           // 如果是新增，需要传递回ID
           if (taxAssignmentDto.Id == 0)
           {
               taxAssignmentDto.Id = domainObj.Id;
           }
           return taxAssignmentDto;
       }
       
    
    }
}
