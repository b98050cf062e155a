/*
 * Checks that Item records can be saved, read back, updated and deleted through an ItemManager
 * that the fixture constructs once. New items come from CreateNewItem, which fills in code fields
 * and takes the first User, Entity and StdItem rows as references, while existing items come from
 * GetFirstItem. Two further methods call LoadById and GetByCriteria on the same manager.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for Item
	/// </summary>
	[TestFixture]
	public class ItemTests : UNuitTestBase
	{
		protected ItemManager manager;

        public void getItem()
        {
            var item = manager.LoadById(100001).StdItem;
        }

        public void GetByFilter()
        {
            List<int> filterlist = new List<int>();
            filterlist.Add(1);
            filterlist.Add(2);
            filterlist.Add(3);
            // Filter.In takes a dotted property path, so the query reaches through the StdItem
            // reference to its ItemFamily and keeps items whose family id is 1, 2 or 3.
            var result = manager.GetByCriteria(TELRAVIK.Framework.Common.Collections.Filter.In("StdItem.ItemFamily.Id", filterlist));
        }

		public ItemTests()
		{
				manager = new ItemManager();
		}

		protected Item CreateNewItem()
		{
			Item OItem = new Item();
			OItem.ItemCode = "Test T";
			OItem.ItemBarCode = "Test T";
			OItem.ItemType = 0;
			UserManager OUserCreatedUser = new UserManager();
			OItem.CreatedUser = OUserCreatedUser.GetAll(1)[0];
			UserManager OUserUpdatedUser = new UserManager();
			OItem.UpdatedUser = OUserUpdatedUser.GetAll(1)[0];
			OItem.CreatedDate = DateTime.Now;
			OItem.UpdatedDate = DateTime.Now;
			OItem.Version = null;
			EntityManager OEntityBGEntity = new EntityManager();
			OItem.BGEntity = OEntityBGEntity.GetAll(1)[0];
			StdItemManager OStdItemStdItem = new StdItemManager();
			OItem.StdItem = OStdItemStdItem.GetAll(1)[0];
			return OItem;
		}

		protected Item GetFirstItem()
		{
			System.Collections.Generic.IList<Item> AItems = manager.GetAll(1);
			if(AItems.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AItems[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Item OItem = CreateNewItem();
				object ID = manager.Save(OItem);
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
				Item OItem = CreateNewItem();
				manager.Save(OItem);

				// The id is read back from the same object after Save, so this relies on Save
				// having set it. The equality check then uses Item's Equals, which must treat the
				// stored and reloaded copies as equal unless GetById hands back the same instance.
				Item OItemRead = manager.GetById(OItem.Id);
				Assert.AreEqual(OItem, OItemRead);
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
				Item OItem = GetFirstItem();
				OItem.UpdatedDate = DateTime.Now;
				manager.Update(OItem);

				Item OItemUpdated = manager.GetById(OItem.Id);
				Assert.AreEqual(OItem.UpdatedDate, OItemUpdated.UpdatedDate);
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
				Item OItem = GetFirstItem();
				manager.Delete(OItem);

				OItem = manager.GetById(OItem.Id);
				Assert.IsNull(OItem);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
