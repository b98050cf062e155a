/*
 * Exercises Location persistence through one LocationManager created by the fixture. Create and
 * Read save a fully populated new Location, while Update and Delete change or remove the first
 * stored one. CreateNewLocation sets dimensions, unit codes, flag strings, segments and priorities
 * from literals, and borrows the first User, LocationType and Warehouse rows. Each test turns any
 * exception into Assert.Fail with the exception text, so setup errors and failed asserts are
 * reported the same way.
 */
using System;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for Location
	/// </summary>
	[TestFixture]
	public class LocationTests : UNuitTestBase
	{
		protected LocationManager manager;

		public LocationTests()
		{
				manager = new LocationManager();
		}

		protected Location CreateNewLocation()
		{
			Location OLocation = new Location();
			OLocation.LocationCode = "Test Test Test Test Test Test T";
			OLocation.LocationDesc = "Test Test Test Test Test Test ";
			OLocation.Length = 74; 
			OLocation.Width = 74; 
			OLocation.Height = 91; 
			OLocation.UMCode1 = "Te";
			OLocation.Volume = 76; 
			OLocation.UMCode2 = "T";
			OLocation.MaxWeight = 77; 
			OLocation.UMCode3 = "Te";
			OLocation.Status = 0; 
			OLocation.TakeOrder = 0; 
			OLocation.ATP = "T";
			OLocation.Net = "T";
			OLocation.DistinctItemFlag = "T";
			OLocation.DistinctLotNoFlag = "T";
			OLocation.CrossDockFlag = "T";
			OLocation.CheckCode = "Test";
			OLocation.Segment1 = "Test Test Test Test Test Test T";
			OLocation.Segment2 = "Test Test Test Test Test Test T";
			OLocation.Segment3 = "Test Test Test Test Test Test ";
			OLocation.Segment4 = "Test Test Test Test Test";
			OLocation.ShippingDockFlag = "T";
			OLocation.PickPriority = 0; 
			OLocation.PutAwayPriority = 0; 
			UserManager OUserCreatedUser = new UserManager();
			OLocation.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OLocation.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OLocation.CreatedDate = DateTime.Now;
			OLocation.UpdatedDate = DateTime.Now;
			OLocation.Version = null;
			// LocationType and Warehouse are looked up last, and each needs a row in its table; an
			// empty table leaves [0] with nothing to return, and Create or Read then fails through
			// its catch block.
			LocationTypeManager OLocationTypeLocationType = new LocationTypeManager();
			OLocation.LocationType = OLocationTypeLocationType.GetAll(1)[0];
			WarehouseManager OWarehouseWarehouse = new WarehouseManager();
			OLocation.Warehouse = OWarehouseWarehouse.GetAll(1)[0];
			return OLocation;
		}

		/// <summary>
		/// Returns the first stored Location, and stops the calling test with the all-tables
		/// message when none exists.
		/// </summary>
		protected Location GetFirstLocation()
		{
			System.Collections.Generic.IList<Location> ALocations = manager.GetAll(1);
			if(ALocations.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return ALocations[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Location OLocation = CreateNewLocation();
				object ID = manager.Save(OLocation);
				Assert.IsNotNull(ID);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				Location OLocation = CreateNewLocation();
				manager.Save(OLocation);

				Location OLocationRead = manager.GetById(OLocation.Id);
				Assert.AreEqual(OLocation, OLocationRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Update()
		{
			try
			{
				Location OLocation = GetFirstLocation();
				OLocation.UpdatedDate = DateTime.Now;
				manager.Update(OLocation);

				Location OLocationUpdated = manager.GetById(OLocation.Id);
				// The assertion compares the value set on the in-memory object with the reloaded
				// one, so it checks only that UpdatedDate round-trips through Update and GetById.
				Assert.AreEqual(OLocation.UpdatedDate, OLocationUpdated.UpdatedDate);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


		[Test]
		public void Delete()
		{
			try
			{
				Location OLocation = GetFirstLocation();
				// Deleting the first stored location means repeated runs remove rows one at a
				// time, until GetFirstLocation fails on an empty table.
				manager.Delete(OLocation);

				OLocation = manager.GetById(OLocation.Id);
				Assert.IsNull(OLocation);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
