/*
 * Maps warehouse location types and locations between their data-access entities and DTOs for
 * summary, lookup, save, delete and code-uniqueness operations. Reads go through a manager's
 * criteria or id lookup, and each entity is passed to the shared factory for conversion. Saves
 * either create a fresh entity or load the stored one, copy the DTO fields onto it, resolve users,
 * warehouse and location type by id, then persist and commit. Deletes report an in-use conflict as
 * a returned string instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.BA.OS
{
    public class LocationTypeLogic
    {
        /// <summary>
        /// Shared converter used by every read path; it turns LocationType entities into
        /// LocationTypeDTO and Location entities into LocationDTO.
        /// </summary>
        LocationFactory LocationFacatory = new LocationFactory();
        /// <summary>
        /// Held for the object's lifetime and used only by SaveAndUpdateLocation to resolve a
        /// location's type from its id.
        /// </summary>
        LocationTypeManager locationTypeManager = new LocationTypeManager();

        public ZENSANIAList<LocationTypeDTO> GetLocationTypeSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            using (var manager = new LocationTypeManager())
            {
                var result = new ZENSANIAList<LocationTypeDTO>();
                // The page and total come from the manager in one call, so the caller's paging and
                // filters decide both.
                var balb = manager.GetByCriteria(pagingOption, filters);
                balb.Items.Select(p => LocationFacatory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
                // Items holds only the converted rows the manager returned, while the total is
                // copied unchanged, so a pager can show, for example, 10 rows out of 57.
                result.TotalRecordCount = balb.TotalRecordCount;
                return result;
            }
           
        }

        public LocationTypeDTO SaveAndUpdate(LocationTypeDTO location)
        {
            UserManager usermanger = new UserManager();
            WarehouseManager wmanger = new WarehouseManager();
            using (var manager = new LocationTypeManager())
            {

                LocationType locationtype = null;
                // The caller's CreatedUserID is taken as the updating user and captured here,
                // because the edit branch below overwrites it with the stored creator.
                var updatedUserId = location.CreatedUserID;
                // An Id of 0 marks a new record; any other value must match a stored location
                // type, since the edit branch reads CreatedUser from the loaded entity.
                if (location.Id == 0)//new
                {
                    locationtype = new LocationType();
                    locationtype.CreatedDate = location.CreatedDate;
                    locationtype.CreatedUser = usermanger.LoadById(location.CreatedUserID);

                }
                else
                {
                    locationtype = manager.LoadById(location.Id);//edit
                    // The DTO gets the stored creator and creation date back, so the returned
                    // object keeps the original audit values.
                    location.CreatedUserID = locationtype.CreatedUser.Id;
                    location.CreatedDate = locationtype.CreatedDate;
                }

                    locationtype.UpdatedUser = usermanger.LoadById(updatedUserId);
                    locationtype.UpdatedDate = location.UpdatedDate;

                    locationtype.LocationTypeName = location.LocationTypeName;
                    locationtype.LocationTypeCode = location.LocationTypeCode;
                    locationtype.LimitedDimensionFlag = location.LimitedDimension;
                    locationtype.LimitedWeightFlag = location.LimitedWeight;
                    locationtype.LocationCodeStructure = location.LocationCodeStructure;
                    locationtype.Length = location.Length;
                    locationtype.Width = location.Width;
                    locationtype.Height = location.Height;
                    locationtype.Volume = location.Volume;
                    locationtype.UMCode1 = location.VolUmCode;
                    locationtype.UMCode2 = location.WeightUmCode;
                    locationtype.UMCode3 = location.LengthUmCode;
                    // The warehouse is resolved by id from WarehouseID, not taken from the DTO.
                    locationtype.Warehouse = wmanger.LoadById(location.WarehouseID);
                    locationtype.MaxWeight = location.Weight;
                    manager.SaveOrUpdate(locationtype);
                    usermanger.CommitChanges();
                    // Only a new record gets its id copied back, which is the id the entity holds
                    // once SaveOrUpdate and the commit have run.
                    if (location.Id == 0)
                    {
                        location.Id = locationtype.Id;
                    }
                    return location;
                
            }
        }

        /// <summary>
        /// Returns an empty string when the delete commits; if the entity is still referenced,
        /// returns the text of the EntityInuseException. Any other exception propagates to the
        /// caller.
        /// </summary>
        public string DeletedLocationType(int Lid)
        {
            var manager = new LocationTypeManager();
            string s = string.Empty;
            var location = manager.LoadById(Lid);
            try
            {
                manager.Delete(location);
                manager.CommitChanges();
            }
            catch (EntityInuseException ex)
            {
                s = ex.ToString();
            }
            return s;
        }
        /// <summary>
        /// Returns true only when no stored location type has exactly this code. An existing match,
        /// including the record being edited, makes it false.
        /// </summary>
        public bool validationLocationTypeCode(string Code)
        {
            var manager = new LocationTypeManager();
            var result = new List<Filter>();
            result.Add(Filter.Equal("LocationTypeCode", Code));
            // GetByCriteria is called without paging options here, so the check counts whatever
            // that overload returns for the equality filter.
            var looks = manager.GetByCriteria(result);
            if (looks.Items.Count > 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Loads one location type by id and converts it with the factory. The DTO created first is
        /// replaced by the factory result.
        /// </summary>
        public LocationTypeDTO GetLocationType(int Lid)
        {
            var dto = new LocationTypeDTO();
            var manager = new LocationTypeManager();
            var entity = manager.LoadById(Lid);
            dto = LocationFacatory.ConvertDomainToDTO(entity);
            return dto;
        }

        /// <summary>
        /// Same flow as GetLocationTypeSummary but for individual locations, using the location
        /// conversion of the factory.
        /// </summary>
        public ZENSANIAList<LocationDTO> GetLocationSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            using (var manager = new LocationManager())
            {
                var result = new ZENSANIAList<LocationDTO>();
                var balb = manager.GetByCriteria(pagingOption, filters);
                balb.Items.Select(p => LocationFacatory.ConvertLocationDomainToDTO(p)).Each(p => result.Items.Add(p));
                result.TotalRecordCount = balb.TotalRecordCount;
                return result;
            }

        }

        /// <summary>
        /// Loads one location by id and converts it. The initial DTO is replaced by the factory's
        /// result.
        /// </summary>
        public LocationDTO GetLocation(int Lid)
        {
            var dto = new LocationDTO();
            var manager = new LocationManager();
            var entity = manager.LoadById(Lid);
            dto = LocationFacatory.ConvertLocationDomainToDTO(entity);
            return dto;
        }

        /// <summary>
        /// Follows the same new-versus-edit flow as SaveAndUpdate. ID 0 creates a Location;
        /// otherwise the stored one is loaded and its creator and creation date are copied back
        /// into the DTO.
        /// </summary>
        public LocationDTO SaveAndUpdateLocation(LocationDTO location)
        {
            UserManager usermanger = new UserManager();
            WarehouseManager wmanger = new WarehouseManager();
            using (var manager = new LocationManager())
            {
                Location locationtype = null;
                // Captured before the edit branch replaces CreatedUserID, so the caller's value
                // becomes the updating user.
                var updatedUserId = location.CreatedUserID;
                if (location.ID == 0)//new
                {
                    locationtype = new Location();
                    locationtype.CreatedDate = location.CreatedDate;
                    locationtype.CreatedUser = usermanger.LoadById(location.CreatedUserID);

                }
                else
                {
                    locationtype = manager.LoadById(location.ID);//edit
                    location.CreatedUserID = locationtype.CreatedUser.Id;
                    location.CreatedDate = locationtype.CreatedDate;
                }

                // At this point the DTO's creator and date are either the caller's values for a
                // new record or the stored ones for an edit, so both cases reapply the right audit
                // values.
                locationtype.CreatedDate = location.CreatedDate;
                locationtype.CreatedUser = usermanger.LoadById(location.CreatedUserID);
                locationtype.UpdatedUser = usermanger.LoadById(updatedUserId);
                locationtype.UpdatedDate = location.UpdatedDate;
                locationtype.LocationCode = location.LocationCode;
                // The location type is resolved through the field manager from LocationTypeId,
                // linking this location to a stored type.
                locationtype.LocationType = locationTypeManager.LoadById(location.LocationTypeId);
                locationtype.LocationDesc = location.LocationDesc;
                locationtype.Length = location.Length;
                locationtype.Width = location.Width;
                locationtype.Height = location.Height;
                locationtype.Volume = location.Volume;
                locationtype.UMCode1 = location.VolUmCode;
                locationtype.UMCode2 = location.WeightUmCode;
                locationtype.UMCode3 = location.LengthUmCode;
                locationtype.Warehouse = wmanger.LoadById(location.WarehouseID);
                locationtype.MaxWeight = location.Weight;
                locationtype.Net = location.NET;
                locationtype.ATP = location.ATP;
                locationtype.TakeOrder = location.TakeOrder;
                locationtype.CheckCode = location.CheckCode;
                locationtype.CrossDockFlag = location.CrossDockFlag;
                locationtype.DistinctItemFlag = location.DistinctItemFlag;
                locationtype.DistinctLotNoFlag = location.DistinctLotNoFlag;
                locationtype.PickPriority = location.PickPriority;
                locationtype.PutAwayPriority = location.PutAwayPriority;
                locationtype.ShippingDockFlag = location.ShippingDockFlag;
                locationtype.Status = location.Status;
                manager.SaveOrUpdate(locationtype);
                manager.CommitChanges();
                // For a new location the generated id is copied back so the caller can refer to
                // the saved record.
                if (location.ID == 0)
                {
                    location.ID = locationtype.Id;
                }
                return location;
            }
        }

        /// <summary>
        /// Returns true only when no stored location uses exactly this LocationCode. It is the
        /// location-level counterpart of validationLocationTypeCode.
        /// </summary>
        public bool validationLocationCode(string Code)
        {
            var result = new List<Filter>();
            result.Add(Filter.Equal("LocationCode", Code));
            var manager = new LocationManager();
            var looks = manager.GetByCriteria(result);
            if (looks.Items.Count > 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Mirrors DeletedLocationType. An empty result means the delete committed, and a non-empty
        /// one is the text of the in-use exception.
        /// </summary>
        public string DeletedLocation(int Lid)
        {
            var manager = new LocationManager();
            string s = string.Empty;
            var location = manager.LoadById(Lid);
            try
            {
                manager.Delete(location);
                manager.CommitChanges();
            }
            catch (EntityInuseException ex)
            {
                s = ex.ToString();
            }
            return s;
        }

        /// <summary>
        /// Lists every location type whose warehouse id equals WarehouseId, filtering on the
        /// Warehouse.Id path. An unknown id yields an empty list.
        /// </summary>
        public IList<LocationTypeDTO> BindLocationType(int WarehouseId)
        {
            var result = new List<Filter>();
            result.Add(Filter.Equal("Warehouse.Id", WarehouseId));
            var manager = new LocationTypeManager();
            var listType = manager.GetByCriteria(result);
            return listType.Items.Select(p => LocationFacatory.ConvertDomainToDTO(p)).ToList();
        }
    }
}
