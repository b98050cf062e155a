/*
 * Maps warehouse, address and storage-area domain objects into summary DTOs through static methods
 * that keep no state, so no call order is needed. Each method returns null for a null input and
 * otherwise copies fields one to one, adding display text from configured status and geographic
 * lookups. Only the warehouse conversion uses data access, loading the warehouse's address by its
 * ID.
 */
#region

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Configuration;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.OS
{
    public class WarehouseFactory
    {
        public static WareHouseSummaryDTO ConvertDomainToDTO(Warehouse warehouse)
        {
            if (warehouse == null)
            {
                return null;
            }
            // The address is loaded by ID rather than taken from the warehouse object, so each
            // call makes one load through a new EntityAddressManager, and converting N warehouses
            // costs N loads.
            var manager = new EntityAddressManager();
            var address = manager.LoadById(warehouse.AddressID);
            // Entity, CreatedUser, UpdatedUser and BGEntity are dereferenced directly, so they
            // must be set on the warehouse. UMCode1 maps to the volume unit and UMCode2 to the
            // length unit. StatusName is looked up by the Warehouse document type, then by status.
            // AddressName joins both lines with no separator, so "12 Main St" and "Unit 4" become
            // "12 Main StUnit 4".
            return new WareHouseSummaryDTO
            {
                Id = warehouse.Id,
                EntityID = warehouse.Entity.Id,
                WarehouseCode = warehouse.WarehouseCode,
                WarehouseName = warehouse.WarehouseName,
                Description = warehouse.WarehouseDesc,
                Length = warehouse.Length,
                Width = warehouse.Width,
                Height = warehouse.Height,
                Volume = warehouse.Volume,
                VolUmCode = warehouse.UMCode1,
                LengthUmCode = warehouse.UMCode2,
                AddressID = warehouse.AddressID,
                AvgHumidity = warehouse.AvgHumidity,
                AvgTemperature = warehouse.AvgTemperature,
                Status = warehouse.Status,
                StatusName =
                    GlobalSettings.Status[Framework.Common.Lookups.DocumentTypes.Warehouse][
                        warehouse.Status].Value,
                CreatedUserID = warehouse.CreatedUser.Id,
                UpdatedUserID = warehouse.UpdatedUser.Id,
                CreatedUserName = warehouse.CreatedUser.UserName,
                UpdatedUserName = warehouse.UpdatedUser.UserName,
                CreatedDate = warehouse.CreatedDate,
                UpdatedDate = warehouse.UpdatedDate,
                AddressName = address.AddressLine1 + address.AddressLine2,
                BgID = warehouse.BGEntity.Id,
                LocationAdminType = warehouse.LocationAdminType
            };
        }

        public static EntityAddressDTO ConvertAddressDomainToDTO(EntityAddress address)
        {
            if (address == null)
            {
                return null;
            }
            // Region and city codes are resolved to names here, and the raw codes are not copied
            // into the DTO.
            return new EntityAddressDTO
            {
                Id = address.Id,
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                RegionName = GlobalSettings.Geographic.GetRegionName(address.RegionCode),
                CityName = GlobalSettings.Geographic.GetCityName(address.CityCode)
            };
        }

        #region Storage Area

        public static StorageAreaSummaryDTO ConvertStorageDomainToDTO(StorageArea storage)
        {
            if (storage == null)
            {
                return null;
            }
            // Status text is looked up under the Warehouse document type, the same key used for
            // warehouses. DemandGroupCode is trimmed, so "DG1  " becomes "DG1", and it must not be
            // null. WarehouseID is read through DefaultValue with 0 as the fallback argument.
            var dto = new StorageAreaSummaryDTO()
            {
                ID = storage.Id,
                EntityID = storage.Entity.Id,
                StorageAreaCode = storage.StorageAreaCode,
                StorageAreaName = storage.StorageAreaName,
                Description = storage.StorageAreaDesc,
                Status = storage.Status,
                StatusName =
                    TELRAVIK.Framework.Configuration.Status.StatusHelper.Instance[Framework.Common.Lookups.DocumentTypes.Warehouse][storage.Status].Value,
                CreatedUserID = storage.CreatedUser.Id,
                UpdatedUserID = storage.UpdatedUser.Id,
                CreatedUserName = storage.CreatedUser.UserName,
                UpdatedUserName = storage.UpdatedUser.UserName,
                CreatedDate = storage.CreatedDate,
                UpdatedDate = storage.UpdatedDate,
                ATP = storage.ATP,
                Net = storage.Net,
                DemandGroup = storage.DemandGroupCode.Trim(),
                IsSystem=storage.IsSystem,
                WarehouseID = storage.Warehouse.DefaultValue(p => p.Id, 0),
                BgID = storage.BGEntity.Id
            };

            return dto;
        }
        #endregion Storage Area
    }
}
