/*
 * Moves item warehouse settings between ItemWarehouseData and ItemWarehouseDataDTO. These are the
 * inventory management type, pick method, inventory unit, warehouse group, and the lot and serial
 * control flags. Single-object overloads create the DTO or resolve the domain object, then
 * delegate the assignments to the two-argument overloads. The list overload maps each item and
 * keeps the source total count. For a DTO with Id 0 a new domain object is made, and otherwise the
 * stored one is loaded through ItemWarehouseDataManager before being overwritten.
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
    public class ItemWarehouseDataFactory
    {
        public static ItemWarehouseDataDTO ConvertDomainToDTO(ItemWarehouseData domain)
        {
            if (domain == null)
            {
                return null;
            }

            var dto = new ItemWarehouseDataDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        public static void ConvertDomainToDTO(ItemWarehouseData domain, ItemWarehouseDataDTO dto)
        {
            if (domain == null)
            {
                // Setting the parameter to null has no effect outside this call, and the DTO
                // fields are left untouched.
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemWarehouseDataDTO();
            }

            // Every domain field is copied one to one, including Id, so the DTO can later be
            // matched back to its stored record.
            dto.Id = domain.Id;
            dto.EntityID = domain.EntityID;
            dto.StdItemID = domain.StdItemID;
            dto.ItemID = domain.ItemID ;
            dto.InvManageType = domain.InvManageType ;
            dto.PickMethod = domain.PickMethod;
            dto.InvUMCode = domain.InvUMCode;
            dto.WMGroup = domain.WMGroup;
            dto.IsLotControl = domain.IsLotControl;
            dto.IsSerialControl = domain.IsSerialControl;
        }
        public static ZENSANIAList<ItemWarehouseDataDTO> ConvertDomainToDTO(ZENSANIAList<ItemWarehouseData> lstDomain)
        {
            // Each item, null or not, goes through the single-object overload, so the output has
            // the same length and order as Items.
            var lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount comes from the source list, not from the count of converted items.
            return new ZENSANIAList<ItemWarehouseDataDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static ItemWarehouseData ConvertDTOToDomain(ItemWarehouseDataDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Loading by a non-zero Id means fields outside this mapping keep the values already
            // stored.
            var domain = dto.Id.Equals(0) ? new ItemWarehouseData()
                : new ItemWarehouseDataManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        public static void ConvertDTOToDomain(ItemWarehouseDataDTO dto, ItemWarehouseData domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new ItemWarehouseData()
                : new ItemWarehouseDataManager().LoadById(dto.Id);
            }

            // These assignments do not depend on each other, so their order has no effect. Id is
            // never written back from the DTO.
            domain.ItemID = dto.ItemID;
            domain.EntityID = dto.EntityID;
            domain.StdItemID = dto.StdItemID;
            domain.InvManageType = dto.InvManageType;
            domain.PickMethod = dto.PickMethod;
            domain.InvUMCode = dto.InvUMCode;
            domain.WMGroup = dto.WMGroup;
            domain.IsLotControl = dto.IsLotControl;
            domain.IsSerialControl = dto.IsSerialControl;
        }
    }
}
