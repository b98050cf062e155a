/*
 * Runs save, read-back, update and delete checks for ItemSalesData through a single
 * ItemSalesDataManager created in the constructor. Create and Read persist a new object from
 * CreateNewItemSalesData, while Update and Delete act on the first stored row returned by
 * GetFirstItemSalesData. Any exception, assertion failures included, is caught and reported again
 * through Assert.Fail with its full text.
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
	/// Unit tests for ItemSalesData
	/// </summary>
	[TestFixture]
	public class ItemSalesDataTests : UNuitTestBase
	{
		protected ItemSalesDataManager manager;

		public ItemSalesDataTests()
		{
				manager = new ItemSalesDataManager();
		}

		protected ItemSalesData CreateNewItemSalesData()
		{
			ItemSalesData OItemSalesData = new ItemSalesData();
			// Related records are given as fixed ids rather than loaded objects, so the only
			// lookups into other tables here are the two UserManager calls, which need at least
			// one user row.
			OItemSalesData.EntityID = 54; 
			OItemSalesData.StdItemID = 67; 
			OItemSalesData.ItemID = 90; 
			OItemSalesData.ListPrice = 75; 
			OItemSalesData.SellingUMCode = "Te";
			OItemSalesData.BeginSalesDate = DateTime.Now;
			OItemSalesData.EndSalesDate = DateTime.Now;
			OItemSalesData.MinOrderQty = 33; 
			OItemSalesData.MaxOrderQty = 93; 
			UserManager OUserCreatedUser = new UserManager();
			OItemSalesData.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OItemSalesData.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OItemSalesData.CreatedDate = DateTime.Now;
			OItemSalesData.UpdatedDate = DateTime.Now;
			OItemSalesData.Version = null;
			return OItemSalesData;
		}

		/// <summary>
		/// Assert.Fail throws, so the indexing below is reached only when GetAll(1) returned at
		/// least one row; inside a test that exception is caught by the test's own catch block and
		/// failed again.
		/// </summary>
		protected ItemSalesData GetFirstItemSalesData()
		{
			System.Collections.Generic.IList<ItemSalesData> AItemSalesDatas = manager.GetAll(1);
			if(AItemSalesDatas.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AItemSalesDatas[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				ItemSalesData OItemSalesData = CreateNewItemSalesData();
				object ID = manager.Save(OItemSalesData);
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
				ItemSalesData OItemSalesData = CreateNewItemSalesData();
				manager.Save(OItemSalesData);

				ItemSalesData OItemSalesDataRead = manager.GetById(OItemSalesData.Id);
				Assert.AreEqual(OItemSalesData, OItemSalesDataRead);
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
				ItemSalesData OItemSalesData = GetFirstItemSalesData();
				OItemSalesData.UpdatedDate = DateTime.Now;
				manager.Update(OItemSalesData);

				ItemSalesData OItemSalesDataUpdated = manager.GetById(OItemSalesData.Id);
				Assert.AreEqual(OItemSalesData.UpdatedDate, OItemSalesDataUpdated.UpdatedDate);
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
				ItemSalesData OItemSalesData = GetFirstItemSalesData();
				manager.Delete(OItemSalesData);

				// The test expects GetById to return null for the id of the row it just deleted;
				// if GetById throws instead, the catch block fails the test.
				OItemSalesData = manager.GetById(OItemSalesData.Id);
				Assert.IsNull(OItemSalesData);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
