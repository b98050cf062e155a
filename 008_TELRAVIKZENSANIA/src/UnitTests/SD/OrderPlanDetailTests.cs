/*
 * Tests persistence of OrderPlanDetail records through one OrderPlanDetailManager made in the
 * constructor. A new plan detail links a StorageArea, an Order and an OrderDetail, each the first
 * row of its own manager, so all three tables need data for Create and Read. Update and Delete use
 * the first stored plan detail. Every test turns any exception into Assert.Fail with the exception
 * text.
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
	public class OrderPlanDetailTests : UNuitTestBase
	{
		protected OrderPlanDetailManager manager;

		public OrderPlanDetailTests()
		{
			this.manager = new OrderPlanDetailManager();
		}

		/// <summary>
		/// StorageArea, Order and OrderDetail are looked up separately, so nothing makes the chosen
		/// OrderDetail belong to the chosen Order; an empty result from any lookup throws at the
		/// [0] index.
		/// </summary>
		protected OrderPlanDetail CreateNewOrderPlanDetail()
		{
			OrderPlanDetail instance = new OrderPlanDetail();
			instance.PlannedDate=new DateTime?( DateTime.Now );
			instance.PlannedQty=4M;
			instance.InvAllocDate=new DateTime?( DateTime.Now );
			instance.AllocatedQty=52M;
			instance.BaseAllocQty=9M;
			instance.Status=0;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager StorageAreaManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
			instance.StorageArea=(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea)StorageAreaManager.GetAll(1)[0]/*cast type*/;
			OrderManager OrderManager = new OrderManager();
			instance.Order=(Order)OrderManager.GetAll(1)[0]/*cast type*/;
			OrderDetailManager OrderDetailManager = new OrderDetailManager();
			instance.OrderDetail=(OrderDetail)OrderDetailManager.GetAll(1)[0]/*cast type*/;
			return instance;
		}

		/// <summary>
		/// Assert.Fail throws on an empty table, ending the test before the index is used.
		/// </summary>
		protected OrderPlanDetail GetFirstOrderPlanDetail()
		{
			IList<OrderPlanDetail> list = manager.GetAll(1);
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
				OrderPlanDetail instance = CreateNewOrderPlanDetail();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// The Id present after Save selects the row, and the comparison relies on
		/// OrderPlanDetail's Equals.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				OrderPlanDetail instance = CreateNewOrderPlanDetail();
				manager.Save(instance);

				OrderPlanDetail instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Writes 0 to Status; if the stored row already has 0, the check compares 0 with 0 and
		/// passes without any stored value changing.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderPlanDetail instance = GetFirstOrderPlanDetail();
				instance.Status = 0;

				manager.Update(instance);

				OrderPlanDetail instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance.Status, instanceRead.Status);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// The test expects GetById to return null for the removed Id.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderPlanDetail instance = GetFirstOrderPlanDetail();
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
