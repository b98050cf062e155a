/*
 * Verifies that ItemWarehouseData objects can be created, reloaded, updated and removed through
 * the ItemWarehouseDataManager built in the fixture's constructor. The builder sets warehouse
 * control settings and related ids as literals and looks up only the creating and updating users.
 * Reads compare whole objects, updates compare UpdatedDate, and deletes expect GetById to come
 * back null.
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
	/// Unit tests for ItemWarehouseData
	/// </summary>
	[TestFixture]
	public class ItemWarehouseDataTests : UNuitTestBase
	{
		protected ItemWarehouseDataManager manager;

		public ItemWarehouseDataTests()
		{
				manager = new ItemWarehouseDataManager();
		}

		protected ItemWarehouseData CreateNewItemWarehouseData()
		{
			// EntityID, StdItemID and ItemID are plain numbers here (76, 23 and 90), not objects
			// fetched from managers. The only rows this builder reads from other tables are the
			// first user, fetched twice through two UserManager instances.
			ItemWarehouseData OItemWarehouseData = new ItemWarehouseData();
			OItemWarehouseData.EntityID = 76; 
			OItemWarehouseData.StdItemID = 23; 
			OItemWarehouseData.ItemID = 90; 
			OItemWarehouseData.InvManageType = 0; 
			OItemWarehouseData.PickMethod = 0; 
			OItemWarehouseData.InvUMCode = "Te";
			OItemWarehouseData.WMGroup = 0; 
			OItemWarehouseData.IsLotControl = "T";
			OItemWarehouseData.IsSerialControl = "T";
			OItemWarehouseData.IsBatchControl = "T";
			UserManager OUserCreatedUser = new UserManager();
			OItemWarehouseData.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OItemWarehouseData.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OItemWarehouseData.CreatedDate = DateTime.Now;
			OItemWarehouseData.UpdatedDate = DateTime.Now;
			OItemWarehouseData.Version = null;
			return OItemWarehouseData;
		}

		protected ItemWarehouseData GetFirstItemWarehouseData()
		{
			System.Collections.Generic.IList<ItemWarehouseData> AItemWarehouseDatas = manager.GetAll(1);
			if(AItemWarehouseDatas.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AItemWarehouseDatas[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				// Save returns the new key as an object, and the test checks only that it is not
				// null, not its value or type.
				ItemWarehouseData OItemWarehouseData = CreateNewItemWarehouseData();
				object ID = manager.Save(OItemWarehouseData);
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
				ItemWarehouseData OItemWarehouseData = CreateNewItemWarehouseData();
				manager.Save(OItemWarehouseData);

				// Looking the object up by its own Id after Save relies on Save having set that
				// property on the instance passed in.
				ItemWarehouseData OItemWarehouseDataRead = manager.GetById(OItemWarehouseData.Id);
				Assert.AreEqual(OItemWarehouseData, OItemWarehouseDataRead);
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
				ItemWarehouseData OItemWarehouseData = GetFirstItemWarehouseData();
				OItemWarehouseData.UpdatedDate = DateTime.Now;
				manager.Update(OItemWarehouseData);

				ItemWarehouseData OItemWarehouseDataUpdated = manager.GetById(OItemWarehouseData.Id);
				Assert.AreEqual(OItemWarehouseData.UpdatedDate, OItemWarehouseDataUpdated.UpdatedDate);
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
				ItemWarehouseData OItemWarehouseData = GetFirstItemWarehouseData();
				manager.Delete(OItemWarehouseData);

				// Reusing the variable means the lookup result replaces the deleted object, and
				// Assert.IsNull then checks that result.
				OItemWarehouseData = manager.GetById(OItemWarehouseData.Id);
				Assert.IsNull(OItemWarehouseData);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
