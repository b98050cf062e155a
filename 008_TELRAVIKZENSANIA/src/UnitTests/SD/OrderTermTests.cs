/*
 * Tests save, reload, update and delete for OrderTerm records through one OrderTermManager made in
 * the constructor. A new term links only to the first stored Order, and Update and Delete act on
 * the first stored term. Any exception is caught and reported through Assert.Fail.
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
	public class OrderTermTests : UNuitTestBase
	{
		protected OrderTermManager manager;

		public OrderTermTests()
		{
			this.manager = new OrderTermManager();
		}

		/// <summary>
		/// Version is set to null explicitly; Order is index 0 of GetAll(1), so an empty order
		/// table throws here.
		/// </summary>
		protected OrderTerm CreateNewOrderTerm()
		{
			OrderTerm instance = new OrderTerm();
			instance.OriginalTermID=17;
			instance.TermName="Test Te";
			instance.TermContent="Test Tes";
			instance.Version=null;
			OrderManager OrderManager1 = new OrderManager();
			instance.Order=(Order)OrderManager1.GetAll(1)[0]/*cast type*/;
			return instance;
		}

		/// <summary>
		/// Fails through an exception when no term exists, so index 0 always exists on return.
		/// </summary>
		protected OrderTerm GetFirstOrderTerm()
		{
			IList<OrderTerm> list = manager.GetAll(1);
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
				OrderTerm instance = CreateNewOrderTerm();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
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
				OrderTerm instance = CreateNewOrderTerm();
				manager.Save(instance);

				OrderTerm instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Sets TermContent to a longer string than CreateNewOrderTerm uses and expects the reload
		/// to return exactly that text.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderTerm instance = GetFirstOrderTerm();
				instance.TermContent="Test Test Test Test Test";

				manager.Update(instance);

				OrderTerm instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance.TermContent, instanceRead.TermContent);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Removes the first stored term; the test expects GetById to return null for its Id.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderTerm instance = GetFirstOrderTerm();
				manager.Delete(instance);

				instance = manager.GetById(instance.Id);
				Assert.IsNull(instance);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
	}
}
