/*
 * Exercises create, read, update and delete of ItemPurchaseData through one
 * ItemPurchaseDataManager held by the fixture, against a database that must already hold data.
 * Create and Read save a fresh object built by CreateNewItemPurchaseData, which borrows the first
 * User, Entity, Item and StdItem rows from their own managers. Update and Delete work on whatever
 * row GetFirstItemPurchaseData returns first. Each test wraps its body in a try block and turns
 * any exception, NUnit's own assertion exceptions included, into Assert.Fail with the full
 * exception text, so a failed assert is reported with its stack trace.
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
	/// Unit tests for ItemPurchaseData
	/// </summary>
	[TestFixture]
	public class ItemPurchaseDataTests : UNuitTestBase
	{
		/// <summary>
		/// Created once in the constructor and shared by every test run on the same fixture
		/// instance.
		/// </summary>
		protected ItemPurchaseDataManager manager;

		public ItemPurchaseDataTests()
		{
				manager = new ItemPurchaseDataManager();
		}

		protected ItemPurchaseData CreateNewItemPurchaseData()
		{
			// Each GetAll(1)[0] below takes the first row of a related table, so each of those
			// tables needs at least one row for [0] to find an element before anything is saved.
			// CreatedDate and UpdatedDate come from two separate DateTime.Now calls, so they can
			// differ by a few ticks.
			ItemPurchaseData OItemPurchaseData = new ItemPurchaseData();
			OItemPurchaseData.PurchaseUMCode = "T";
			OItemPurchaseData.PUGroupCode = 0;
			OItemPurchaseData.InspectionGroupCode = 0;
			OItemPurchaseData.IsUrgent = "T";
			UserManager OUserCreatedUser = new UserManager();
			OItemPurchaseData.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OItemPurchaseData.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OItemPurchaseData.CreatedDate = DateTime.Now;
			OItemPurchaseData.UpdatedDate = DateTime.Now;
			OItemPurchaseData.Version = null;
			EntityManager OEntityEntity = new EntityManager();
			OItemPurchaseData.Entity = OEntityEntity.GetAll(1)[0];
			ItemManager OItemItem = new ItemManager();
			OItemPurchaseData.Item = OItemItem.GetAll(1)[0];
			StdItemManager OStdItemStdItem = new StdItemManager();
			OItemPurchaseData.StdItem = OStdItemStdItem.GetAll(1)[0];
			return OItemPurchaseData;
		}

		protected ItemPurchaseData GetFirstItemPurchaseData()
		{
			System.Collections.Generic.IList<ItemPurchaseData> AItemPurchaseDatas = manager.GetAll(1);
			if(AItemPurchaseDatas.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AItemPurchaseDatas[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				ItemPurchaseData OItemPurchaseData = CreateNewItemPurchaseData();
				object ID = manager.Save(OItemPurchaseData);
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
				ItemPurchaseData OItemPurchaseData = CreateNewItemPurchaseData();
				manager.Save(OItemPurchaseData);

				ItemPurchaseData OItemPurchaseDataRead = manager.GetById(OItemPurchaseData.Id);
				Assert.AreEqual(OItemPurchaseData, OItemPurchaseDataRead);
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
				ItemPurchaseData OItemPurchaseData = GetFirstItemPurchaseData();
				OItemPurchaseData.UpdatedDate = DateTime.Now;
				manager.Update(OItemPurchaseData);

				ItemPurchaseData OItemPurchaseDataUpdated = manager.GetById(OItemPurchaseData.Id);
				Assert.AreEqual(OItemPurchaseData.UpdatedDate, OItemPurchaseDataUpdated.UpdatedDate);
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
				ItemPurchaseData OItemPurchaseData = GetFirstItemPurchaseData();
				manager.Delete(OItemPurchaseData);

				OItemPurchaseData = manager.GetById(OItemPurchaseData.Id);
				Assert.IsNull(OItemPurchaseData);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
