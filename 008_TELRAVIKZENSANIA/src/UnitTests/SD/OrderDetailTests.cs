/*
 * Tests persistence of OrderDetail records through one OrderDetailManager made in the constructor.
 * CreateNewOrderDetail fills every quantity, price and amount field with a fixed constant and
 * links two users, an Item and an Order, each the first row of its own manager, so all of those
 * tables need data. Create checks only that Save returns something; Read compares a saved detail
 * with its reload; Update and Delete act on the first stored detail. Each test catches any
 * exception and reports it through Assert.Fail.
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
	public class OrderDetailTests : UNuitTestBase
	{
		protected OrderDetailManager manager;

		public OrderDetailTests()
		{
			this.manager = new OrderDetailManager();
		}

		/// <summary>
		/// The numbers are independent constants and are not derived from one another: Amount is 95
		/// although OrderQty 58 times UnitPrice 71 would be 4118, and TaxAmount 66 plus
		/// PretaxAmount 41 gives 107, not 95. The test data therefore checks storage only, not
		/// pricing rules.
		/// </summary>
		protected OrderDetail CreateNewOrderDetail()
		{
			OrderDetail instance = new OrderDetail();
			instance.StdItemID=80;
			instance.ItemCode="Test";
			instance.LineNum=new int?(82);
			instance.LineType=0;
			instance.LineStatus=0;
			instance.OrderQty=58M;
			instance.OriginalPOQty=new decimal?(42M);
			instance.BaseOrderQty=8M;
			instance.SuggestedQty=40M;
			instance.ReleasedQty=34M;
			instance.DeliveredQty=55M;
			instance.DeliveredAmount=40M;
			instance.PickedQty=76M;
			instance.ShippedQty=39M;
			instance.InvoicedQty=74M;
			instance.ReceivedQty=4M;
			instance.CheckedInQty=80M;
			instance.ComplainedQty=19M;
			instance.RemediedQty=20M;
			instance.UMCode="T";
			instance.Factor=25M;
			instance.ListPrice=new decimal?(85M);
			instance.UnitPrice=new decimal?(71M);
			instance.Discount=43M;
			instance.DiscountAmt=16M;
			instance.LineNetPrice=66M;
			instance.NetPrice=77M;
			instance.LocalNetPrice=57M;
			instance.LocalLineNetPrice=48M;
			instance.PricingDate=new DateTime?( DateTime.Now );
			instance.Amount=95M;
			instance.NetAmount=50M;
			instance.LocalNetAmount=24M;
			instance.LocalAmount=72M;
			instance.TaxRate=25M;
			instance.PretaxPrice=5M;
			instance.TaxAmount=66M;
			instance.PretaxAmount=41M;
			instance.StorageAreaID=new int?(52);
			instance.RequestDate=new DateTime?( DateTime.Now );
			instance.ShipToID=80;
			instance.LotNo="Test Test ";
			instance.SourceOrderID=new int?(31);
			instance.SourceOrderDetailID=new int?(20);
			instance.CreditCheckResult="Test Te";
			instance.Comments="Test Test Test Test Test Test Test Te";
			// Two UserManager instances each take index 0 of GetAll(1); an empty user table makes
			// this throw.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.CreatedUser=(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User)UserManager1.GetAll(1)[0]/*cast type*/;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			instance.UpdatedUser=(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User)UserManager2.GetAll(1)[0]/*cast type*/;
			instance.CreatedDate=DateTime.Now;
			instance.UpdatedDate=DateTime.Now;
			instance.Version=null;
			// Item and Order are fetched the same way; nothing links the chosen Item to the chosen
			// Order.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager ItemManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
			instance.Item=(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item)ItemManager.GetAll(1)[0]/*cast type*/;
			OrderManager OrderManager = new OrderManager();
			instance.Order=(Order)OrderManager.GetAll(1)[0]/*cast type*/;
			return instance;
		}

		/// <summary>
		/// Assert.Fail throws, so an empty table ends the calling test here, reported again by that
		/// test's catch block.
		/// </summary>
		protected OrderDetail GetFirstOrderDetail()
		{
			IList<OrderDetail> list = manager.GetAll(1);
			if( list.Count == 0 )
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return list[0];
		}

		/// <summary>
		/// Any non-null return from Save counts as success.
		/// </summary>
		[Test]
		public void Create()
		{
			try
			{
				OrderDetail instance = CreateNewOrderDetail();

				object saveResult = manager.Save(instance);
				Assert.IsNotNull(saveResult);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// The Id read after Save selects the row, and the check relies on OrderDetail's Equals.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				OrderDetail instance = CreateNewOrderDetail();
				manager.Save(instance);

				OrderDetail instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance, instanceRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Only UpdatedDate changes; the check needs the stored DateTime to come back exactly as
		/// set.
		/// </summary>
		[Test]
		public void Update()
		{
			try
			{
				OrderDetail instance = GetFirstOrderDetail();
				instance.UpdatedDate = DateTime.Now;

				manager.Update(instance);

				OrderDetail instanceRead = manager.GetById(instance.Id);
				Assert.AreEqual(instance.UpdatedDate, instanceRead.UpdatedDate);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Deletes the first stored detail and expects GetById to return null for its Id.
		/// </summary>
		[Test]
		public void Delete()
		{
			try
			{
				OrderDetail instance = GetFirstOrderDetail();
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
