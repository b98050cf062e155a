/*
 * Runs NUnit create, read, update and delete checks of OrderManager against a live data store.
 * CreateNewOrder fills a new Order with fixed values and takes each related record as the first
 * row returned by another manager. Create and Read save that new Order, while Update and Delete
 * act on whichever Order GetAll(1) returns first. These tests therefore depend on existing rows
 * and change stored data. Each test wraps its body in try/catch so that any exception becomes an
 * Assert.Fail carrying the full exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.SD
{
    /// <summary>
    /// This class provides unit level testing of Order
    /// </summary>
    [TestFixture]
    public class OrderTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing Order
        /// </summary>
        protected OrderManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public OrderTests()
            : base()
        {
            // Created once per fixture instance and shared by all four tests and by GetFirstOrder.
            manager = new OrderManager();
        }

        /// <summary>
        /// This method populates a new Order with test data
        /// </summary>
        /// <returns>A new Order instance</returns>
        protected Order CreateNewOrder()
        {
            // Numeric IDs such as SourceOrderID and BuyerID are assigned as literals, unlike the
            // related objects further down, which are loaded from the database.
            Order item = new Order();
            item.OrderCode = "Test Test Tes";
            item.FamilyCode = "Test Test ";
            item.SourceOrderID = 8;
            item.OriginalOrderID = 53;
            // Each DateTime.Now call reads the clock separately, so these dates can differ by a
            // few ticks.
            item.DocumentDate = System.DateTime.Now;
            item.PostDate = System.DateTime.Now;
            item.SOBID = 25;
            item.AccPeriod = 24;
            item.AccYear = 41;
            item.BuyerID = 58;
            item.ShipFromID = 34;
            item.BillToID = 1;
            item.ReferenceNo = "Test T";
            item.CustomerPONo = "Test";
            item.VendorSONo = "Test Test Te";
            item.SalesRepID = 85;
            item.RelatedDocType = 0;
            item.RelatedDocID = 98;
            item.RelatedDocCode = "Test Test Test";
            item.SpecialRequestCode = 0;
            item.Revision = 0;
            item.PaymenttermID = 99;
            item.ShipmentTermcode = 0;
            item.PaymentMethodCode = 0;
            item.ShipmentMethodCode = 0;
            item.StartDate = System.DateTime.Now;
            item.EndDate = System.DateTime.Now;
            item.RequestDate = System.DateTime.Now;
            item.DeliveryDate = System.DateTime.Now;
            item.PricingDate = System.DateTime.Now;
            // new decimal(16) converts the int 16 to the decimal value 16.
            item.ExchangeRate = new decimal(16);
            item.CurrencyCode = "Te";
            item.FillPriorityCode = 0;
            item.PriceProtectPolicyCode = 0;
            item.CreditStatus = 0;
            item.CreditCheckResult = "Test ";
            item.PrepayPercentage = new decimal(83);
            item.PrepayAmt = new decimal(52);
            item.LocalPrepayAmt = new decimal(40);
            item.SubTotalAmt = new decimal(51);
            item.LocalSubTotalAmt = new decimal(12);
            item.TotalAmount = new decimal(70);
            item.LocalTotalAmount = new decimal(66);
            item.TotalDiscount = new decimal(55);
            item.TotalDiscountAmt = new decimal(20);
            item.TotalTaxAmount = new decimal(95);
            item.TotalWeight = new decimal(38);
            item.SalesDeptID = 40;
            item.PurchaseDeptID = 85;
            item.FromPortCode = "Test Test Test ";
            item.ToPortCode = "Test Te";
            item.DeliverStorageAreaID = 79;
            item.ReceiptStorageAreaID = 76;
            item.PrintNum = 0;
            item.Comments = "Test Test ";
            item.Status = 0;
           item.TFID = 0;
            // Indexing [0] throws if GetAll returns no rows; the calling test catches that and
            // fails with the exception text.
            UserManager CreatedUserManager = new UserManager();
            item.CreatedUser = CreatedUserManager.GetAll(1)[0];
            UserManager UpdatedUserManager = new UserManager();
            item.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            item.CreatedDate = System.DateTime.Now;
            item.UpdatedDate = System.DateTime.Now;
            item.Version = null;
            // Each entity property takes the first row from its own EntityManager call, so all
            // four can refer to the same entity.
            EntityManager CarrierEntityManager = new EntityManager();
            item.CarrierEntity = CarrierEntityManager.GetAll(1)[0];
            EntityManager EntityManager = new EntityManager();
            item.Entity = EntityManager.GetAll(1)[0];
            EntityManager SellerEntityManager = new EntityManager();
            item.SellerEntity = SellerEntityManager.GetAll(1)[0];
            EntityManager ShipToEntityManager = new EntityManager();
            item.ShipToEntity = ShipToEntityManager.GetAll(1)[0];
            OrderTypeManager PurchaseOrderTypeManager = new OrderTypeManager();
            item.PurchaseOrderType = PurchaseOrderTypeManager.GetAll(1)[0];
            OrderTypeManager SalesOrderTypeManager = new OrderTypeManager();
            item.SalesOrderType = SalesOrderTypeManager.GetAll(1)[0];
            return item;
        }

        /// <summary>
        /// Helper method gets first Order.  If no Order objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First Order found</returns>
        protected Order GetFirstOrder()
        {
            // Only the first element of this result is used.
            IList<Order> items = manager.GetAll(1);
            // Assert.Fail throws, so the return below is never reached for an empty list; the
            // caller's catch then fails again with this message inside the exception text.
            if (items.Count == 0)
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");

            return items[0];
        }

        /// <summary>
        /// This unit test will test create
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                Order item = CreateNewOrder();
                // Only checks that Save returns something non-null; the returned value is not
                // inspected further.
                object result = manager.Save(item);
                Assert.IsNotNull(result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// This unit test will test read
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                Order item = CreateNewOrder();
                // Read depends on Save giving item an Id, because GetById is called with item.Id
                // right afterwards.
                manager.Save(item);
                Order result = manager.GetById(item.Id);
                // Equality is decided by Order's own Equals, so what counts as a match is set by
                // that type.
                Assert.AreEqual(item, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// This unit test will test update
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                Order item = GetFirstOrder();
                // Only UpdatedDate is changed, and only that field is compared after reading back.
                // The check passes only if the store keeps the full precision of DateTime.Now.
                item.UpdatedDate = System.DateTime.Now;
                manager.Update(item);
                Order result = manager.GetById(item.Id);
                Assert.AreEqual(item.UpdatedDate, result.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// This unit test will test delete
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                Order item = GetFirstOrder();
                // Removes the first stored Order for real. The test passes only if GetById then
                // returns null for that Id.
                manager.Delete(item);
                item = manager.GetById(item.Id);
                Assert.IsNull(item);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
