/*
 * Tests ItemVendor persistence through one ItemVendorManager: saving a built object, reloading it,
 * updating a stored row and deleting it. CreateNewItemVendor draws on six related lookups: two
 * users, two entities, an item and a standard item, each taking the first row of its table. Update
 * and Delete both start from GetFirstItemVendor, so the ItemVendor table must hold a row before
 * they run.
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
	/// Unit tests for ItemVendor
	/// </summary>
	[TestFixture]
	public class ItemVendorTests : UNuitTestBase
	{
		protected ItemVendorManager manager;

		public ItemVendorTests()
		{
				manager = new ItemVendorManager();
		}

		protected ItemVendor CreateNewItemVendor()
		{
			ItemVendor OItemVendor = new ItemVendor();
			OItemVendor.MinOrderQty = 89; 
			OItemVendor.MaxOrderQty = 31; 
			OItemVendor.AvgOrderDay = 12; 
			OItemVendor.VendorPrice = 30; 
			OItemVendor.IsPrimary = "T";
			UserManager OUserCreatedUser = new UserManager();
			OItemVendor.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OItemVendor.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OItemVendor.CreatedDate = DateTime.Now;
			OItemVendor.UpdatedDate = DateTime.Now;
			OItemVendor.Version = null;
			EntityManager OEntityEntity = new EntityManager();
			// Entity and VendorEntity are filled from separate EntityManager calls, but both take
			// GetAll(1)[0], the first entity row returned by each call.
			OItemVendor.Entity = OEntityEntity.GetAll(1)[0];
			EntityManager OEntityVendorEntity = new EntityManager();
			OItemVendor.VendorEntity = OEntityVendorEntity.GetAll(1)[0];
			ItemManager OItemItem = new ItemManager();
			OItemVendor.Item = OItemItem.GetAll(1)[0];
			StdItemManager OStdItemStdItem = new StdItemManager();
			OItemVendor.StdItem = OStdItemStdItem.GetAll(1)[0];
			return OItemVendor;
		}

		protected ItemVendor GetFirstItemVendor()
		{
			System.Collections.Generic.IList<ItemVendor> AItemVendors = manager.GetAll(1);
			if(AItemVendors.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AItemVendors[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				ItemVendor OItemVendor = CreateNewItemVendor();
				object ID = manager.Save(OItemVendor);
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
				ItemVendor OItemVendor = CreateNewItemVendor();
				manager.Save(OItemVendor);

				ItemVendor OItemVendorRead = manager.GetById(OItemVendor.Id);
				Assert.AreEqual(OItemVendor, OItemVendorRead);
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
				// Only UpdatedDate changes, and the check compares it with the reloaded value by
				// exact DateTime equality, so any precision lost in storage makes the test fail.
				ItemVendor OItemVendor = GetFirstItemVendor();
				OItemVendor.UpdatedDate = DateTime.Now;
				manager.Update(OItemVendor);

				ItemVendor OItemVendorUpdated = manager.GetById(OItemVendor.Id);
				Assert.AreEqual(OItemVendor.UpdatedDate, OItemVendorUpdated.UpdatedDate);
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
				ItemVendor OItemVendor = GetFirstItemVendor();
				// The row deleted here is the same first row that Update and GetFirstItemVendor
				// use, so each run shrinks the table and changes which row comes first.
				manager.Delete(OItemVendor);

				OItemVendor = manager.GetById(OItemVendor.Id);
				Assert.IsNull(OItemVendor);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
