/*
 * Runs create, read, update and delete checks for LocationType records against the live data
 * store, through a LocationTypeManager held in one field. CreateNewLocationType builds an unsaved
 * object from fixed values. It borrows the first existing user and warehouse as its links, so
 * those tables must already hold rows. GetFirstLocationType supplies an existing row for the
 * update and delete checks. Each test wraps its work in a catch that turns any exception into an
 * NUnit failure carrying the full exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class LocationTypeTests : UNuitTestBase
	{
		/// <summary>
		/// Shared by every test in this fixture and built once in the constructor.
		/// </summary>
		protected LocationTypeManager manager;

		public LocationTypeTests() : base()
		{
			manager = new LocationTypeManager();
		}

		/// <summary>
		/// Indexing a list at [0] throws when the user or warehouse table is empty, and the calling
		/// test's catch reports that as a failure.
		/// </summary>
		protected LocationType CreateNewLocationType() 
		{
			LocationType locationTypeToCreate = new LocationType();
			locationTypeToCreate.LocationTypeCode = "Test Test ";
			locationTypeToCreate.LocationTypeName = "Test Test ";
			locationTypeToCreate.Length = 47m;
			locationTypeToCreate.Width = 76m;
			locationTypeToCreate.Height = 24m;
			locationTypeToCreate.UMCode1 = "Te";
			locationTypeToCreate.Volume = 69m;
			locationTypeToCreate.UMCode2 = "T";
			locationTypeToCreate.MaxWeight = 57m;
			locationTypeToCreate.UMCode3 = "T";
			locationTypeToCreate.LimitedDimensionFlag = "T";
			locationTypeToCreate.LimitedWeightFlag = "T";
			locationTypeToCreate.LocationCodeStructure = "Test ";
			{
				// Each brace block declares its own local named manager, which hides the field of
				// the same name only inside that block.
				UserManager manager = new UserManager();
				locationTypeToCreate.CreatedUser = manager.GetAll(1)[0];
			}
			{
				UserManager manager = new UserManager();
				locationTypeToCreate.UpdatedUser = manager.GetAll(1)[0];
			}
			locationTypeToCreate.CreatedDate = DateTime.Now;
			locationTypeToCreate.UpdatedDate = DateTime.Now;
			locationTypeToCreate.Version = null;
			{
				WarehouseManager manager = new WarehouseManager();
				locationTypeToCreate.Warehouse = manager.GetAll(1)[0];
			}return locationTypeToCreate;
		}

	

		protected LocationType GetFirstLocationType()
		{
			IList<LocationType> allLocationType = manager.GetAll(1);
			// Assert.Fail throws, so an empty table stops here, and the test's catch then
			// re-reports that failure with its full text.
			if (allLocationType.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allLocationType[0];
		}

		[Test] public void Create()
		{
			try
			{
				LocationType locationTypeToCreate = CreateNewLocationType();

				object subjectCreated = manager.Save(locationTypeToCreate);

				Assert.IsNotNull(subjectCreated);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Read()
		{
			try
			{
				LocationType locationTypeToRead = CreateNewLocationType();
				manager.Save(locationTypeToRead);
				LocationType retrievedLocationType = manager.GetById(locationTypeToRead.Id);

				Assert.AreEqual(locationTypeToRead, retrievedLocationType);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Update()
		{
			try
			{
				LocationType locationTypeToUpdate = GetFirstLocationType();
				locationTypeToUpdate.UpdatedDate = DateTime.Now;
				manager.Update(locationTypeToUpdate);
				LocationType updatedLocationType = manager.GetById(locationTypeToUpdate.Id);

				Assert.AreEqual(locationTypeToUpdate.UpdatedDate, updatedLocationType.UpdatedDate);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Delete()
		{
			try
			{
				LocationType locationTypeToDelete = GetFirstLocationType();

				manager.Delete(locationTypeToDelete);
				locationTypeToDelete = manager.GetById(locationTypeToDelete.Id);

				Assert.IsNull(locationTypeToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
