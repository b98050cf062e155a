/*
 * Saves a location type and one location under a warehouse of a new group, then checks the code
 * lookups, lists and summaries, updates both and deletes them. The warehouse needs an entity
 * address, so the address is made first, and the location points at its type through rack.Id. The
 * location is deleted first, because a type that still has locations is refused.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The location types of a warehouse and its locations.
    /// </summary>
    [TestFixture]
    public class LocationTypeLogicTests : OrgFixture
    {
        [Test]
        public void LocationTypeAndItsLocationsAreSavedValidatedListedAndDeleted()
        {
            LocationTypeLogic logic = new LocationTypeLogic();
            int shop = NewGroup("B29-G").Id;
            int address = EntityLogic.SaveOrCreateEntityAddress(new EntityAddressDTO { EntityID = shop, AddressCode = "B29", AddressLine1 = "3 Dock" }).Id;
            int warehouse = new WarehouseLogic().SaveOrCreate(new WareHouseSummaryDTO { EntityID = shop, BgID = shop, WarehouseCode = "B29-W", AddressID = address, Status = 41, CreatedUserID = UserId }).Id;
            LocationTypeDTO rack = logic.SaveAndUpdate(new LocationTypeDTO { WarehouseID = warehouse, LocationTypeCode = "RACK", LocationTypeName = "Rack", Length = 2, Width = 1, Height = 3, Volume = 6, VolUmCode = "M3", LengthUmCode = "M", LimitedDimension = "Y", LimitedWeight = "N", CreatedUserID = UserId });
            LocationDTO bin = logic.SaveAndUpdateLocation(new LocationDTO { WarehouseID = warehouse, LocationTypeId = rack.Id, LocationCode = "R-01", LocationDesc = "Row 1", Volume = 6, ATP = "Y", NET = "Y", TakeOrder = 1, PickPriority = 2, Status = 41, CreatedUserID = UserId });
            Reopen();

            // The validation methods answer whether a code is still free: false for codes already
            // saved, true for unused ones.
            Assert.IsFalse(logic.validationLocationTypeCode("RACK"));
            Assert.IsTrue(logic.validationLocationTypeCode("SHELF"));
            Assert.IsFalse(logic.validationLocationCode("R-01"));
            Assert.AreEqual(new[] { "RACK" }, logic.BindLocationType(warehouse).Select(p => p.LocationTypeCode).ToArray());
            LocationTypeDTO type = logic.GetLocationTypeSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("Warehouse.Id", warehouse) }).Items.Single();
            // CreatedUserName comes back as the fixture's class name, matching the UserId the rows
            // were created with.
            Assert.AreEqual(new object[] { "Rack", 6m, "M3", GetType().Name }, new object[] { type.LocationTypeName, type.Volume, type.VolUmCode, type.CreatedUserName });
            LocationDTO location = logic.GetLocationSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("LocationType.Id", rack.Id) }).Items.Single();
            // The location summary brings along the name of the type it points at, Rack.
            Assert.AreEqual(new object[] { "R-01", "Rack", 2 }, new object[] { location.LocationCode, location.LocationTypeName, location.PickPriority });

            type.LocationTypeName = "High rack";
            // The summary DTO read back is saved again as an update, so its Id is kept and no
            // second type is made.
            logic.SaveAndUpdate(type);
            location.LocationDesc = "Row 1, left";
            logic.SaveAndUpdateLocation(location);
            Reopen();
            Assert.AreEqual("High rack", logic.GetLocationType(rack.Id).LocationTypeName);
            Assert.AreEqual("Row 1, left", logic.GetLocation(bin.ID).LocationDesc);

            // a location type with locations of its kind stays
            StringAssert.Contains("EntityInuseException", logic.DeletedLocationType(rack.Id));
            // Deletes report by string: the refusal above names EntityInuseException instead of
            // throwing, and an empty string means the row is gone.
            Assert.AreEqual("", logic.DeletedLocation(bin.ID));
            Assert.AreEqual("", logic.DeletedLocationType(rack.Id));
            // With the type deleted, RACK is free to use again.
            Assert.IsTrue(logic.validationLocationTypeCode("RACK"));
        }
    }
}
