/*
 * Copies item planning fields between the ItemPlanningData domain object and ItemPlanningDataDTO
 * in both directions, for one object or a list. The one-argument overloads create or fetch the
 * target and pass it to the two-argument overloads, which do the field assignments. Converting to
 * the domain, a DTO Id of 0 gives a new object. Any other Id first loads the stored record through
 * ItemPlanningDataManager, and the DTO values are then written over it.
 */
using System;
using System.Linq;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.Framework.Configuration;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class ItemPlanningDataFactory
    {
        /// <summary>
        /// Returns null for a null domain. Otherwise it always passes a fresh DTO to the overload
        /// below, so that overload's own null checks never trigger on this path.
        /// </summary>
        public static ItemPlanningDataDTO ConvertDomainToDTO(ItemPlanningData domain)
        {
            if (domain == null)
            {
                return null;
            }

            var dto = new ItemPlanningDataDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        public static void ConvertDomainToDTO(ItemPlanningData domain, ItemPlanningDataDTO dto)
        {
            if (domain == null)
            {
                // Assigning null here only changes the local parameter. The caller's DTO stays as
                // it was and no field is written.
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemPlanningDataDTO();
            }

            dto.Id = domain.Id;
            dto.EntityID = domain.EntityID;
            dto.ItemID = domain.ItemID;
            dto.StdItemID = domain.StdItemID;
            dto.MaxStockQty = domain.MaxStockQty;
            dto.MinStockQty = domain.MinStockQty;
            dto.ReplenishType = domain.ReplenishType;
            dto.SafetyStock = domain.SafetyStock;
            dto.SellingRate = domain.SellingRate;
            dto.SafetyDay = domain.SafetyDay;
            dto.LeadTime = domain.LeadTime;
            dto.OrderCycleTime = domain.OrderCycleTime;
            dto.CoverageRate = domain.CoverageRate;
            
        }
        public static ZENSANIAList<ItemPlanningDataDTO> ConvertDomainToDTO(ZENSANIAList<ItemPlanningData> lstDomain)
        {
            // A null entry in Items becomes a null DTO in the same position. A null lstDomain
            // throws before any item is converted.
            var lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount is copied from the source rather than counted. A list holding 20
            // items that reports 350 still reports 350.
            return new ZENSANIAList<ItemPlanningDataDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static ItemPlanningData ConvertDTOToDomain(ItemPlanningDataDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 stands for a record not yet stored. Any other Id loads the existing record so
            // that the copy below updates it in place.
            var domain = dto.Id.Equals(0) ? new ItemPlanningData()
                : new ItemPlanningDataManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        public static void ConvertDTOToDomain(ItemPlanningDataDTO dto, ItemPlanningData domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new ItemPlanningData()
                : new ItemPlanningDataManager().LoadById(dto.Id);
            }

            // Id is not copied, so the domain keeps the Id it was created or loaded with.
            domain.EntityID = dto.EntityID;
            domain.ItemID = dto.ItemID;
            domain.StdItemID = dto.StdItemID;
            domain.MaxStockQty = dto.MaxStockQty;
            domain.MinStockQty = dto.MinStockQty;
            domain.ReplenishType = dto.ReplenishType;
            domain.SafetyStock = dto.SafetyStock;
            domain.SafetyDay = dto.SafetyDay;
            domain.LeadTime = dto.LeadTime;
            domain.OrderCycleTime = dto.OrderCycleTime;
            domain.CoverageRate = dto.CoverageRate;
            domain.SellingRate = dto.SellingRate;
        }
    }
}
