/*
 * Static service methods for pricing procedures, their detail rows and calc types. Every method
 * creates its own manager and converts between domain objects and DTOs through the SD factories.
 * Read methods turn manager results into DTO lists. Write methods convert each DTO to a domain
 * object and pass it to the manager one at a time. No state is kept between calls, so the methods
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.Business.Factory.SD;

namespace TELRAVIK.ZENSANIA.Business.APM
{
    public class PricingProcLogic
    {
        /// <summary>
        /// Returns one page of procedures that match the filters, together with the total record
        /// count that the manager reports.
        /// </summary>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<PricingProcDTO> GetPricingProc(
            PagingOptions pagingOption,
            List<Filter> filters)
        {
            PricingProcManager manager = new PricingProcManager();
            var result = new ZENSANIAList<PricingProcDTO>();
            var objs = manager.GetByCriteria(pagingOption, filters);
            // Each item on the page is converted and added to result. The total count is copied on
            // its own below, so the caller gets both the converted page and the overall count.
            objs.Items.Select(p =>
            {
                return Factory.SD.PricingProcFactory.ConvertDomainToDTO(p);
            }).Each(p =>
            {
                result.Items.Add(p);
            });
            result.TotalRecordCount = objs.TotalRecordCount;
            return result;
        }

        /// <summary>
        /// All the ids go to the manager in a single Delete call. Detail rows are not touched here.
        /// </summary>
        public static void DeletePricingProc(System.Collections.Generic.List<int> ids)
        {
            PricingProcManager proc = new PricingProcManager();
            proc.Delete(ids);
        }

        public static TELRAVIK.ZENSANIA.DataTransferObjects.SD.PricingProcDTO GetPricingProcById(int id)
        {
            PricingProcManager manager = new PricingProcManager();
            PricingProc proc = new PricingProc();
            proc = manager.LoadById(id);
            PricingProcDTO dto = new PricingProcDTO();
            // If LoadById returns null, the caller gets a default-constructed DTO, not null.
            if (proc != null)
            {
                dto = Factory.SD.PricingProcFactory.ConvertDomainToDTO(proc);
            }
            return dto;
        }

        public static ZENSANIAList<PricingProcDetailDTO> GetPricingProcDetailById(int id)
        {
            PricingProcDetailManager manager = new PricingProcDetailManager();

            // Details are looked up by their parent procedure's id, not by their own id.
            var list = manager.GetByPricingProcID(id).Select(p =>
            {
                return PricingProcDetailFactory.ConvertDomainToDTO(p);
            }
                ).ToList();
            return new ZENSANIAList<PricingProcDetailDTO>(list);
        }

        /// <summary>
        /// Unlike GetPricingProc, this query is not paged, and only a plain list of DTOs is
        /// returned.
        /// </summary>
        public static List<CalcTypeDTO> GetCalcTypeByFilter(List<Filter> filters)
        {
            CalcTypeManager manager = new CalcTypeManager();
            var objs = new ZENSANIAList<CalcType>();
            objs = manager.GetByCriteria(filters);
            return objs.Items.Select(p =>
            {
                return CalcTypeFactory.ConvertDomainToDTO(p);
            }).ToList();
        }

        public static void AddPricingProcDetail(List<PricingProcDetailDTO> dtos)
        {
            PricingProcDetailManager manager = new PricingProcDetailManager();
            // Each detail is saved with its own Save call, in list order, so an empty list makes
            // no calls.
            foreach (var dto in dtos)
            {
                var detail = PricingProcDetailFactory.ConvertDTOToDomain(dto);
                manager.Save(detail);
            }
        }

        public static void UpdatePricingProcDetail(List<PricingProcDetailDTO> dtos)
        {
            PricingProcDetailManager manager = new PricingProcDetailManager();
            foreach (var dto in dtos)
            {
                var detail = PricingProcDetailFactory.ConvertDTOToDomain(dto);
                manager.Update(detail);
            }
        }

        public static void DeletePricingProcDetail(List<PricingProcDetailDTO> dtos)
        {
            PricingProcDetailManager manager = new PricingProcDetailManager();
            foreach (var dto in dtos)
            {
                // Only the Id of the converted detail is passed to Delete.
                var detail = PricingProcDetailFactory.ConvertDTOToDomain(dto);
                manager.Delete(detail.Id);
            }
        }

        public static PricingProcDTO SaveOrUpdatePricingProc(PricingProcDTO pricingProcDto)
        {
            PricingProcManager manager = new PricingProcManager();
            PricingProc procDto = Factory.SD.PricingProcFactory.ConvertDTOToDomain(pricingProcDto);
            manager.SaveOrUpdate(procDto);

            // Copying back only when the Id was 0 returns the caller's DTO with the key from
            // SaveOrUpdate. For example, a new DTO with Id 0 saved as record 57 comes back with Id
            // 57, and a DTO with Id 12 keeps 12. Other fields are not refreshed from the domain
            // object.
            if (pricingProcDto.Id == 0)
            {
                pricingProcDto.Id = procDto.Id;
            }
            return pricingProcDto;
        }
    }
}
