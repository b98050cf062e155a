/*
 * Maps item sales fields between ItemSalesData and ItemSalesDataDTO. These are the list price,
 * selling unit, sales dates, order quantity limits and group code. The one-argument overloads
 * build or fetch the target and hand it to the matching two-argument overload for the assignments.
 * The list overload runs the single conversion on each item. Converting back, a zero DTO Id yields
 * a new domain object, and any other Id loads the stored one via ItemSalesDataManager first.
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
    public class ItemSalesDataFactory
    {
        public static ItemSalesDataDTO ConvertDomainToDTO(ItemSalesData domain)
        {
            if (domain == null)
            {
                return null;
            }

            var dto = new ItemSalesDataDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        public static void ConvertDomainToDTO(ItemSalesData domain, ItemSalesDataDTO dto)
        {
            if (domain == null)
            {
                // Only the local parameter becomes null. The caller's object is unchanged and no
                // field is written.
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemSalesDataDTO();
            }

            dto.Id = domain.Id;
            dto.EntityID = domain.EntityID;
            dto.StdItemID = domain.StdItemID;
            dto.ItemID = domain.ItemID ;
            dto.ListPrice = domain.ListPrice ;
            dto.SellingUMCode = domain.SellingUMCode;
            // The dates and the order quantity limits are copied as they are. Nothing here checks
            // them against each other.
            dto.BeginSalesDate = domain.BeginSalesDate;
            dto.EndSalesDate = domain.EndSalesDate;
            dto.MinOrderQty = domain.MinOrderQty;
            dto.MaxOrderQty = domain.MaxOrderQty;
            dto.SDGroupCode = domain.SDGroupCode;
        }
        public static ZENSANIAList<ItemSalesDataDTO> ConvertDomainToDTO(ZENSANIAList<ItemSalesData> lstDomain)
        {
            var lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // The result keeps the source TotalRecordCount instead of the number of converted
            // items.
            return new ZENSANIAList<ItemSalesDataDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static ItemSalesData ConvertDTOToDomain(ItemSalesDataDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // A non-zero Id loads the current record. Fields the DTO does not write, such as Id,
            // keep their stored values.
            var domain = dto.Id.Equals(0) ? new ItemSalesData()
                : new ItemSalesDataManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        public static void ConvertDTOToDomain(ItemSalesDataDTO dto, ItemSalesData domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new ItemSalesData()
                : new ItemSalesDataManager().LoadById(dto.Id);
            }

            // Every listed DTO field except Id overwrites the domain value.
            domain.EntityID = dto.EntityID;
            domain.StdItemID = dto.StdItemID;
            domain.ItemID = dto.ItemID;
            domain.ListPrice = dto.ListPrice;
            domain.SellingUMCode = dto.SellingUMCode;
            domain.BeginSalesDate = dto.BeginSalesDate;
            domain.EndSalesDate = dto.EndSalesDate;
            domain.MinOrderQty = dto.MinOrderQty;
            domain.MaxOrderQty = dto.MaxOrderQty;
            domain.SDGroupCode = dto.SDGroupCode;
        }
    }
}
