/*
 * Builds read-only DTOs for location types and locations in a single pass, with no DTO-to-domain
 * direction. Unlike the other factories here, both methods are instance methods, so callers need a
 * LocationFactory object. Each method copies sizes, codes and flags. It turns the three unit codes
 * into display names through GlobalSettings.UM, and flattens the related user, warehouse and, for
 * locations, location type objects into ids and names.
 */
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Configuration;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.OS
{
    public class LocationFactory
    {
        #region 转换为dto
        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="locationtype"></param>
        /// <returns></returns>
        public LocationTypeDTO ConvertDomainToDTO(LocationType locationtype)
        {
            // A null location type gives null. The related objects read below are not checked, so
            // they must be set.
            if (locationtype == null)
                return null;

            // The unit codes map by position: UMCode1 is volume, UMCode2 is weight and UMCode3 is
            // length. MaxWeight becomes Weight. Each unit name is looked up in GlobalSettings.UM
            // by the same code. CreatedUser, UpdatedUser and Warehouse are dereferenced, so a null
            // one throws NullReferenceException.
            LocationTypeDTO locationtypeDTO = new LocationTypeDTO()
            {
                Id = locationtype.Id,
                Length = locationtype.Length,
                Width = locationtype.Width,
                Height = locationtype.Height,
                Volume = locationtype.Volume,
                Weight = locationtype.MaxWeight,
                LocationTypeCode = locationtype.LocationTypeCode,
                LengthUmCode = locationtype.UMCode3,
                WeightUmCode = locationtype.UMCode2,
                VolUmCode = locationtype.UMCode1,
                WeightUmName = GlobalSettings.UM[locationtype.UMCode2],
                VolUmName = GlobalSettings.UM[locationtype.UMCode1],
                LengthUmName = GlobalSettings.UM[locationtype.UMCode3],
                LimitedDimension = locationtype.LimitedDimensionFlag,
                LimitedWeight = locationtype.LimitedWeightFlag,
                LocationCodeStructure = locationtype.LocationCodeStructure,
                LocationTypeName = locationtype.LocationTypeName,
                CreatedDate =locationtype.CreatedDate,
                CreatedUserID=locationtype.CreatedUser.Id,
                CreatedUserName=locationtype.CreatedUser.UserName,
                UpdatedDate = locationtype.UpdatedDate,
                UpdatedUserID = locationtype.UpdatedUser.Id,
                UpdatedUserName = locationtype.UpdatedUser.UserName,
                WarehouseID = locationtype.Warehouse.Id
            };

            return locationtypeDTO;
        }

        /// <summary>
        /// Converts a single location for display. It returns null for a null location, otherwise a
        /// fully filled LocationDTO.
        /// </summary>
        public LocationDTO ConvertLocationDomainToDTO(Location location)
        {
            if (location == null)
                return null;

            // Uses the same unit-code positions as the location type mapping: 1 for volume, 2 for
            // weight and 3 for length. It writes the key to ID, not Id, and copies ATP and Net
            // directly. LocationType, CreatedUser, UpdatedUser and Warehouse must all be non-null,
            // since their members are read without checks.
            LocationDTO locationDTO = new LocationDTO()
            {
                ID = location.Id,
                Length = location.Length,
                Width = location.Width,
                Height = location.Height,
                Volume = location.Volume,
                Weight = location.MaxWeight,
                LocationCode = location.LocationCode,
                LocationDesc = location.LocationDesc,
                LocationTypeId = location.LocationType.Id,
                LocationTypeName = location.LocationType.LocationTypeName,
                LengthUmCode = location.UMCode3,
                WeightUmCode = location.UMCode2,
                VolUmCode = location.UMCode1,
                WeightUmName = GlobalSettings.UM[location.UMCode2],
                VolUmName = GlobalSettings.UM[location.UMCode1],
                LengthUmName = GlobalSettings.UM[location.UMCode3],
                CheckCode = location.CheckCode,
                CrossDockFlag = location.CrossDockFlag,
                DistinctItemFlag = location.DistinctItemFlag,
                DistinctLotNoFlag = location.DistinctLotNoFlag,
                PickPriority = location.PickPriority,
                PutAwayPriority = location.PutAwayPriority,
                Status = location.Status,
                ShippingDockFlag = location.ShippingDockFlag,
                TakeOrder = location.TakeOrder,
                CreatedDate = location.CreatedDate,
                CreatedUserID = location.CreatedUser.Id,
                CreatedUserName = location.CreatedUser.UserName,
                UpdatedDate = location.UpdatedDate,
                UpdatedUserID = location.UpdatedUser.Id,
                UpdatedUserName = location.UpdatedUser.UserName,
                WarehouseID = location.Warehouse.Id,
                ATP = location.ATP,
                NET = location.Net
            };

            return locationDTO;
        }
        #endregion
    }
}
