/*
 * Static methods for listing, adding, updating and removing BP groups. Each one creates a new
 * BPGroupManager and converts between BPGroupDTO and domain objects through the BA factory. The
 * read methods return a plain List built from the Items of the manager's ZENSANIAList. The write
 * methods handle one DTO per manager call, in list order.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;

namespace TELRAVIK.ZENSANIA.Business.BA.DSCM
{
    public class BPGroupLogic
    {
        public static List<BPGroupDTO> GetAllBPGroup(PagingOptions pagingOption, List<Filter> filters)
        {
            var manager = new BPGroupManager();
            var dataDomains = new ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BPGroup>();
            dataDomains = manager.GetByCriteria(pagingOption, filters);
            // Only Items are returned, so the total record count of the paged result does not
            // reach the caller.
            return dataDomains.Items.Select(p => Factory.BA.BPGroupFactory.ConvertDomainToDTO(p)).ToList();
        }

        public static void UpdateBPGroups(List<BPGroupDTO> dtos)
        {
            var manager = new BPGroupManager();
            // Each group is updated with its own call, and an empty list makes no calls.
            foreach (var dto in dtos)
            {
                var domain = Factory.BA.BPGroupFactory.ConvertDTOToDomain(dto);
                manager.Update(domain);
            }
        }

        public static void AddBPGroups(List<BPGroupDTO> dtos)
        {
            var manager = new BPGroupManager();
            foreach (var dto in dtos)
            {
                var domain = Factory.BA.BPGroupFactory.ConvertDTOToDomain(dto);
                manager.Save(domain);
            }
        }

        public static void RemoveBPGroups(List<BPGroupDTO> dtos)
        {
            var manager = new BPGroupManager();
            foreach (var dto in dtos)
            {
                var domain = Factory.BA.BPGroupFactory.ConvertDTOToDomain(dto);
                // Unlike DeletePricingProcDetail, this passes the whole converted domain object to
                // Delete, not just its Id.
                manager.Delete(domain);
            }
        }

        public static List<BPGroupDTO> GetBPGroupsByFilter(List<Filter> filters)
        {
            var manager = new BPGroupManager();
            var domains = new ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BPGroup>();
            // This is the GetByCriteria overload with no paging options, so all matching groups
            // come back.
            domains = manager.GetByCriteria(filters);
            return domains.Items.Select(p => Factory.BA.BPGroupFactory.ConvertDomainToDTO(p)).ToList();
        }
    }
}
