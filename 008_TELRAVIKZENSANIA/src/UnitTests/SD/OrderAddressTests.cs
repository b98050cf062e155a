/*
 * Runs save, reload, update and delete tests for OrderAddress records through one
 * OrderAddressManager made in the constructor. CreateNewOrderAddress fills a new address with
 * fixed strings and links two users and an Order, each read as the first row of its manager, so
 * those tables must hold data. Update and Delete act on the first stored address from
 * GetFirstOrderAddress. Every test catches any exception and reports it through Assert.Fail with
 * the full exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.SD
{
	[TestFixture]
	public class OrderAddressTests : UNuitTestBase
	{
		protected OrderAddressManager manager;

		public OrderAddressTests()
		{
			this.manager = new OrderAddressManager();
		}

		/// <summary>
		/// Returns an unsaved address; the [0] lookups on GetAll(1) results make this method throw
		/// when the User or Order table gives back no row.
		/// </summary>
		protected OrderAddress CreateNewOrderAddress()
		{
			OrderAddress instance = new OrderAddress();
			instance.AddressName = "Test Test Test Tes";
			instance.OriginalAddressID = 23;
			instance.AddressRoleType = 0;
			instance.CountryCode = "T";
			instance.RegionCode = "Tes";
			instance.CityCode = "Test Test Test ";
			instance.Recipient = "Test Test Test Test Test Test Test Tes";
			instance.AddressLine1 = "Test Test";
			instance.AddressLine2 = "Test Test Test T";
			instance.PortCode = "Test Tes";
			instance.ZipCode = "Test Te";
			// CreatedUser and UpdatedUser come from separate UserManager instances, each reading
			// index 0 of GetAll(1).
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.CreatedUser = (TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User) UserManager1.GetAll(1)[0] /*cast type*/;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.UpdatedUser = (TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User) UserManager2.GetAll(1)[0] /*cast type*/;
			instance.CreatedDate = DateTime.Now;
			instance.UpdatedDate = DateTime.Now;
			instance.Version = null;
			OrderManager OrderManager = new OrderManager();
			instance.Order = (Order) OrderManager.GetAll(1)[0] /*cast type*/;
			return instance;
		}

		/// <summary>
		/// Fails the test through an exception when no address exists, so callers never index an
		/// empty list.
		/// </summary>
		protected OrderAddress GetFirstOrderAddress()
		{
			IList<OrderAddress> list = manager.GetAll(1);
			if (list.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return list[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				OrderAddress instance = CreateNewOrderAddress();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Depends on OrderAddress equality: a fresh object from GetById matches only if its Equals
		/// treats the two as equal.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				OrderAddress instance = CreateNewOrderAddress();
				manager.Save(instance);

				OrderAddress instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Writes a new UpdatedDate to the first stored address and expects the reloaded value to
		/// match exactly.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderAddress instance = GetFirstOrderAddress();
				instance.UpdatedDate = DateTime.Now;

				manager.Update(instance);

				OrderAddress instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance.UpdatedDate, instanceRead.UpdatedDate);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Expects GetById to return null for the deleted Id; each run removes one more existing
		/// address.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderAddress instance = GetFirstOrderAddress();
				manager.Delete(instance);

				instance = manager.GetById(instance.Id);
				Assert.IsNull(instance);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
	}
}
