/*
 * Runs database round-trip tests for DN records through one DNManager that the constructor
 * creates. CreateNewDN builds an unsaved DN from fixed values and links it to a User, an Entity
 * and an Order, each taken as the first row its manager returns, so those tables need data before
 * Create or Read can pass. Update and Delete do not use a new record; they act on the first stored
 * DN returned by GetFirstDN. Every test runs its steps inside try/catch and turns any exception
 * into Assert.Fail with the full exception text, NUnit assertion exceptions included.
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
	public class DNTests : UNuitTestBase
	{
		/// <summary>
		/// Set once in the constructor and used by every test and by GetFirstDN.
		/// </summary>
		protected DNManager manager;

		public DNTests()
		{
			this.manager = new DNManager();
		}

		/// <summary>
		/// Returns a DN that has not been saved. Each related object is the element at index 0 of a
		/// GetAll(1) call, so an empty result from any of those managers makes the indexing throw
		/// before the DN is returned.
		/// </summary>
		protected DN CreateNewDN()
		{
			DN instance = new DN();
			instance.DNCode = "Test Test Test Test Test ";
			instance.DocumentDate = new DateTime?(DateTime.Now);
			instance.PostDate = new DateTime?(DateTime.Now);
			instance.SOBID = 64;
			instance.AccYear = 42;
			instance.AccPeriod = 28;
			instance.DeptID = 28;
			instance.WorkGroupID = 40;
			instance.SalesRepID = 23;
			instance.SellerID = 64;
			instance.BuyerID = 33;
			instance.ShipFromID = 78;
			instance.ShipToID = 79;
			instance.BillToID = 62;
			instance.CarrierID = 29;
			instance.CurrencyCode = "Te";
			instance.OrderTypeID = 41;
			instance.PaymentMethodCode = 0;
			instance.ShipmentTermCode = 0;
			instance.ShipmentMethodCode = 0;
			instance.RefrenceNo = "Test Test Test Te";
			instance.Revision = new int?(38);
			instance.FromPortCode = "Test Test Test Test Test Test";
			instance.ToPortCode = "Test Test Test Test Te";
			instance.WarehouseID = new int?(12);
			instance.IsPicked = "T";
			instance.TotalAmount = 82M;
			instance.TaxAmount = 85M;
			instance.PretaxAmount = 9M;
			instance.GrossWeight = 14M;
			instance.NetWeight = 36M;
			instance.Volume = 14M;
			instance.PrintNum = new int?(3);
			instance.CreditStatus = 0;
			instance.CreditCheckResult = "Te";
			instance.Comments = "Test Test Test Test Test Test Test";
			instance.Status = 0;
			// Two separate UserManager instances fill CreatedUser and UpdatedUser, and both read
			// index 0 of GetAll(1).
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.CreatedUser = (TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User) UserManager1.GetAll(1)[0] /*cast type*/;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.UpdatedUser = (TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User) UserManager2.GetAll(1)[0] /*cast type*/;
			instance.CreatedDate = DateTime.Now;
			instance.UpdatedDate = DateTime.Now;
			instance.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			instance.Entity = (TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity) EntityManager.GetAll(1)[0] /*cast type*/;
			OrderManager OrderManager = new OrderManager();
			instance.Order = (Order) OrderManager.GetAll(1)[0] /*cast type*/;
			return instance;
		}

		/// <summary>
		/// Assert.Fail throws, so the return line is never reached with an empty list; inside a
		/// test the calling catch block catches that exception and fails again with its text.
		/// </summary>
		protected DN GetFirstDN()
		{
			IList<DN> list = manager.GetAll(1);
			if (list.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return list[0];
		}

		/// <summary>
		/// Passes when Save returns any non-null value; what that value holds is not checked.
		/// </summary>
		[Test]
		public void Create()
		{
			try
			{
				DN instance = CreateNewDN();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Reloads by the Id the instance carries after Save, and Assert.AreEqual compares through
		/// DN's Equals, so the test passes only if the saved and reloaded objects count as equal
		/// under that definition.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				DN instance = CreateNewDN();
				manager.Save(instance);

				DN instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Changes only UpdatedDate on the first stored DN, then reloads it; the check fails if the
		/// stored time comes back different from the in-memory value, for example with fewer
		/// fractional digits.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				DN instance = GetFirstDN();
				instance.UpdatedDate = DateTime.Now;

				manager.Update(instance);

				DN instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance.UpdatedDate, instanceRead.UpdatedDate);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Removes the first stored DN, so the next run's Update and Delete work on a different
		/// row; the test expects GetById to return null, not throw, for the removed Id.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				DN instance = GetFirstDN();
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
