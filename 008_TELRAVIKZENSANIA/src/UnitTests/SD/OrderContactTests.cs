/*
 * Tests saving, loading, updating and deleting OrderContact records through one
 * OrderContactManager created in the constructor. Unlike the other fixtures here, it reloads with
 * LoadById. CreateNewOrderContact needs only an existing Order, and Update and Delete act on the
 * first stored contact. Any exception is caught and reported through Assert.Fail.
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
	public class OrderContactTests : UNuitTestBase
	{
		protected OrderContactManager manager;

		public OrderContactTests()
		{
			this.manager = new OrderContactManager();
		}

		/// <summary>
		/// Sets Id to 0 and the nullable link ids to 0 instead of leaving them null; only Order is
		/// read from the store, so only that table must hold a row for Create and Read.
		/// </summary>
		protected OrderContact CreateNewOrderContact()
		{
			OrderContact instance = new OrderContact();
			instance.Id=0L;
			instance.OriginalContactID=new Int64?(0L);
			instance.ContactName="Test Test";
			instance.ContactRoleType=new int?(63);
			instance.EmployeeID=new Int64?(0L);
			instance.DeptID=new Int64?(0L);
			instance.Gender=new int?(11);
			instance.OfficePhone="Test Test Test Test";
			instance.FaxNumber="Test Test T";
			instance.EMail="Test Test Test Tes";
			OrderManager OrderManager1 = new OrderManager();
			instance.Order=(Order)OrderManager1.GetAll(1)[0]/*cast type*/;
			return instance;
		}

		/// <summary>
		/// Throws through Assert.Fail when the contact table is empty, so the index below always
		/// has an element.
		/// </summary>
		protected OrderContact GetFirstOrderContact()
		{
			IList<OrderContact> list = manager.GetAll(1);
			if( list.Count == 0 )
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
				OrderContact instance = CreateNewOrderContact();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Uses the Id present on the instance after Save and compares through OrderContact's
		/// Equals.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				OrderContact instance = CreateNewOrderContact();
				manager.Save(instance);

				OrderContact instanceRead = manager.LoadById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Sets EMail to a value that differs from the one CreateNewOrderContact uses, then expects
		/// the reloaded contact to carry it.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderContact instance = GetFirstOrderContact();
				instance.EMail="Test Test Test Test T";

				manager.Update(instance);

				OrderContact instanceRead = manager.LoadById(instance.Id);
				Assert.AreEqual(instance.EMail, instanceRead.EMail);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// The test expects LoadById to give null, not throw, for the removed Id.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderContact instance = GetFirstOrderContact();
				manager.Delete(instance);

				instance = manager.LoadById(instance.Id);
				Assert.IsNull(instance);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
	}
}
