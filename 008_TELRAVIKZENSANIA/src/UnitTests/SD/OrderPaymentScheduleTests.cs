/*
 * Tests persistence of OrderPaymentSchedule records through one OrderPaymentScheduleManager from
 * the constructor, reloading with LoadById. The new schedule links only to an existing Order, and
 * Update and Delete work on the first stored schedule. Any exception, assertion failures included,
 * is caught and reported through Assert.Fail with its text.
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
	public class OrderPaymentScheduleTests : UNuitTestBase
	{
		protected OrderPaymentScheduleManager manager;

		public OrderPaymentScheduleTests()
		{
			this.manager = new OrderPaymentScheduleManager();
		}

		/// <summary>
		/// Every field set here is nullable, and none of the user or created/updated audit fields
		/// are filled; only the Order comes from the store, taken as index 0 of GetAll(1).
		/// </summary>
		protected OrderPaymentSchedule CreateNewOrderPaymentSchedule()
		{
			OrderPaymentSchedule instance = new OrderPaymentSchedule();
			instance.Sequence=new int?(22);
			instance.PaymentDate=new DateTime?( DateTime.Now );
			instance.OrderStatus=new int?(42);
			instance.IntervalCode=new int?(8);
			instance.Period=new int?(95);
			instance.Percentage=new decimal?(33M);
			instance.Amount=new decimal?(46M);
			instance.Comments="Test Test Test Test Test Test Test";
			instance.DateLastUpdated=new DateTime?( DateTime.Now );
			OrderManager OrderManager1 = new OrderManager();
			instance.Order=(Order)OrderManager1.GetAll(1)[0]/*cast type*/;
			return instance;
		}

		/// <summary>
		/// Fails through an exception when no schedule exists, so index 0 is present whenever this
		/// returns.
		/// </summary>
		protected OrderPaymentSchedule GetFirstOrderPaymentSchedule()
		{
			IList<OrderPaymentSchedule> list = manager.GetAll(1);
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
				OrderPaymentSchedule instance = CreateNewOrderPaymentSchedule();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Relies on the Id on the instance after Save and on OrderPaymentSchedule's Equals for the
		/// comparison.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				OrderPaymentSchedule instance = CreateNewOrderPaymentSchedule();
				manager.Save(instance);

				OrderPaymentSchedule instanceRead = manager.LoadById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// DateTime.Now is converted to DateTime? here; the reloaded value must match exactly,
		/// including fractions of a second.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderPaymentSchedule instance = GetFirstOrderPaymentSchedule();
				instance.DateLastUpdated = DateTime.Now;

				manager.Update(instance);

				OrderPaymentSchedule instanceRead = manager.LoadById(instance.Id);
				Assert.AreEqual(instance.DateLastUpdated, instanceRead.DateLastUpdated);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Expects LoadById to return null for the deleted Id; each run removes one existing
		/// schedule.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderPaymentSchedule instance = GetFirstOrderPaymentSchedule();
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
