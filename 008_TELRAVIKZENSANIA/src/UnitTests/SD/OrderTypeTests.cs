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
    /// This class provides unit level testing of OrderType
    /// </summary>
    [TestFixture]
    public class OrderTypeTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing OrderType
        /// </summary>
        protected OrderTypeManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public OrderTypeTests()
            : base()
        {
            // The base constructor has already run when the manager is created here.
            manager = new OrderTypeManager();
        }

        /// <summary>
        /// This method populates a new OrderType with test data
        /// </summary>
        /// <returns>A new OrderType instance</returns>
        protected OrderType CreateNewOrderType()
        {
            // Every field here is a plain value, including OppositeOrderTypeID and
            // RelatedOrderTypeID. Building this object needs no other stored rows.
            OrderType item = new OrderType();
            item.OrderTypeCode = "Te";
            item.OrderTypeName = "Test Test Test Test Te";
            item.OrderRoleType = 0;
            item.SalesAttrType = 0;
            item.InvAttrType = 0;
            item.ARAttrType = 0;
            item.APAttrType = 0;
            item.SystemFlag = "T";
            item.DemandGroupCode = "T";
            item.OppositeOrderTypeID = 47;
            item.InvAllocType = 0;
            item.HardAllocFlag = "T";
            item.AutoDeliverFlag = "T";
            item.AutoReceiveFlag = "T";
            item.FAFlag = "T";
            item.TPFlag = "T";
            item.TransferFlag = "T";
            item.RelatedOrderTypeID = 14;
            item.ServiceFlag = "T";
            item.PaymentAttrType = 0;
            item.Comments = "Test Test ";
            item.Status = 0;
            // Version stays null, as for an object that has never been saved.
            item.Version = null;
            return item;
        }

        /// <summary>
        /// Helper method gets first OrderType.  If no OrderType objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First OrderType found</returns>
        protected OrderType GetFirstOrderType()
        {
            // Only the first returned row is used.
            IList<OrderType> items = manager.GetAll(1);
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
            // Assertion failures thrown inside the try are caught below and reported again with
            // the stack trace from ex.ToString().
            try
            {
                OrderType item = CreateNewOrderType();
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
                OrderType item = CreateNewOrderType();
                // The lookup relies on Save having set item.Id. The return value of Save is not
                // used.
                manager.Save(item);
                OrderType result = manager.GetById(item.Id);
                // This passes only if OrderType's Equals treats the reloaded object as equal to
                // the saved one.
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
                OrderType item = GetFirstOrderType();
                // Status is the field written and read back in this test. It is set to the same 0
                // that CreateNewOrderType uses.
                item.Status = 0;
                manager.Update(item);
                OrderType result = manager.GetById(item.Id);
                Assert.AreEqual(item.Status, result.Status);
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
                OrderType item = GetFirstOrderType();
                // Order and PricingProcAssign fixtures take their order types from this table, so
                // deleting a row here leaves fewer for them.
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
