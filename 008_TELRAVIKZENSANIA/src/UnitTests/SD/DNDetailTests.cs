/*
 * Tests DNDetailManager with a create, read, update and delete check, all using the manager built
 * in the constructor. CreateNewDNDetail fills a detail line with fixed quantities and prices and
 * links it to the first Item, StdItem, DN, Order, OrderPlanDetail and user found. GetFirstDNDetail
 * returns the first stored line, which Update modifies and Delete removes.
 */
using System;
using System.Collections;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.SD
{
    [TestFixture]
    public class DNDetailTests : UNuitTestBase
    {
        /// <summary>
        /// One manager instance serves every test in the fixture.
        /// </summary>
        protected DNDetailManager manager;

        public DNDetailTests()
        {
            manager = new DNDetailManager();
        }

        /// <summary>
        /// Quantities, prices, rates and amounts are each set independently to a fixed number; none
        /// is computed from another here.
        /// </summary>
        protected DNDetail CreateNewDNDetail()
        {
            DNDetail entity = new DNDetail();
            entity.OrderTypeID = 65;
            entity.OrderDetailID = 43;
            entity.OrderCode = "Test Test Test Test Test";
            entity.LotNo = "Test Test Test Test Test T";
            entity.IsLotControl = "T";
            entity.UMCode = "Te";
            entity.Factor = 13;
            entity.ExchangeRate = 97;
            entity.Qty = 78;
            entity.BaseQty = 33;
            entity.ListPrice = 15;
            entity.UnitPrice = 91;
            entity.NetPrice = 27;
            entity.LocalNetPrice = 21;
            entity.Amount = 59;
            entity.LocalPrice = 79;
            entity.LocalAmount = 60;
            entity.CostPrice = 41;
            entity.TaxRate = 40;
            entity.PretaxPrice = 95;
            entity.TaxAmount = 33;
            entity.PretaxAmount = 12;
            entity.StorageAreaID = 8;
            entity.PaymentTermID = 9;
            entity.LineNum = 43;
            entity.DeptID = 7;
            entity.QtyReceived = 60;
            entity.QtyAccepted = 97;
            entity.QtyInvalid = 29;
            entity.ComplaintReasonCode = 28;
            entity.Comments = "Test Test ";
            entity.LineStatus = 0;
            // Seven references follow, each taken from GetAll(1)[0] on a new manager. Every one of
            // the User, Item, StdItem, DN, Order and OrderPlanDetail tables needs a row; otherwise
            // the indexer throws and the calling test fails through its catch.
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            ItemManager tempItem_ItemManager = new ItemManager();
            entity.Item = tempItem_ItemManager.GetAll(1)[0];
            StdItemManager tempStdItem_StdItemManager = new StdItemManager();
            entity.StdItem = tempStdItem_StdItemManager.GetAll(1)[0];
            DNManager tempDN_DNManager = new DNManager();
            entity.DN = tempDN_DNManager.GetAll(1)[0];
            OrderManager tempOrder_OrderManager = new OrderManager();
            entity.Order = tempOrder_OrderManager.GetAll(1)[0];
            OrderPlanDetailManager tempOrderPlanDetail_OrderPlanDetailManager = new OrderPlanDetailManager();
            entity.OrderPlanDetail = tempOrderPlanDetail_OrderPlanDetailManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// Assert.Fail throws on an empty list, so list[0] runs only when a row exists; the
        /// caller's catch then reports the failure a second time.
        /// </summary>
        protected DNDetail GetFirstDNDetail()
        {
            IList<DNDetail> list = manager.GetAll(1);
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
                DNDetail entity = CreateNewDNDetail();
                // Only a non-null return from Save is required.
                object id = manager.Save(entity);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                DNDetail entity = CreateNewDNDetail();
                manager.Save(entity);
                // Uses entity.Id for the lookup, relying on Save to set it on this object;
                // AreEqual compares through DNDetail's equality.
                DNDetail entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity, entityFromDB);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                DNDetail entity = GetFirstDNDetail();
                // The update is verified by UpdatedDate alone; the many quantity and price fields
                // are not compared.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                DNDetail entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity.UpdatedDate, entityFromDB.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                DNDetail entity = GetFirstDNDetail();
                // Deletes the first stored detail line; the test passes only when GetById then
                // returns null.
                manager.Delete(entity);
                entity = manager.GetById(entity.Id);
                Assert.IsNull(entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
