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
    /// This class provides unit level testing of PricingProcAssign
    /// </summary>
    [TestFixture]
    public class PricingProcAssignTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing PricingProcAssign
        /// </summary>
        protected PricingProcAssignManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public PricingProcAssignTests()
            : base()
        {
            // The base constructor has already run when this manager is created.
            manager = new PricingProcAssignManager();
        }

        /// <summary>
        /// This method populates a new PricingProcAssign with test data
        /// </summary>
        /// <returns>A new PricingProcAssign instance</returns>
        protected PricingProcAssign CreateNewPricingProcAssign()
        {
            // Builds an unsaved PricingProcAssign. The owner and sales entities, OrderType and
            // PricingProc are loaded from stored rows, so none of those tables may be empty.
            PricingProcAssign item = new PricingProcAssign();

            // BPGroupID is a plain number, not loaded from a stored row like the references below.
            item.BPGroupID = 22;
            UserManager CreatedUserManager = new UserManager();
            // [0] has no empty check, so an empty table stops the test here with an exception.
            item.CreatedUser = CreatedUserManager.GetAll(1)[0];
            UserManager UpdatedUserManager = new UserManager();
            item.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            item.CreatedDate = System.DateTime.Now;
            item.UpdatedDate = System.DateTime.Now;
            // Version stays null, as for an object that has never been saved.
            item.Version = null;
            EntityManager OwnerEntityManager = new EntityManager();
            item.OwnerEntity = OwnerEntityManager.GetAll(1)[0];
            EntityManager SalesEntityManager = new EntityManager();
            item.SalesEntity = SalesEntityManager.GetAll(1)[0];
            OrderTypeManager OrderTypeManager = new OrderTypeManager();
            item.OrderType = OrderTypeManager.GetAll(1)[0];
            PricingProcManager PricingProcManager = new PricingProcManager();
            item.PricingProc = PricingProcManager.GetAll(1)[0];
            return item;
        }

        /// <summary>
        /// Helper method gets first PricingProcAssign.  If no PricingProcAssign objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First PricingProcAssign found</returns>
        protected PricingProcAssign GetFirstPricingProcAssign()
        {
            // Only the first returned row is used.
            IList<PricingProcAssign> items = manager.GetAll(1);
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
            // A failed assertion inside the try is caught below and reported again, with its stack
            // trace, through ex.ToString().
            try
            {
                PricingProcAssign item = CreateNewPricingProcAssign();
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
                PricingProcAssign item = CreateNewPricingProcAssign();
                // GetById relies on Save having set item.Id. The value returned by Save is
                // ignored.
                manager.Save(item);
                PricingProcAssign result = manager.GetById(item.Id);
                // PricingProcAssign's Equals must treat the reloaded object as equal to the saved
                // one.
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
                PricingProcAssign item = GetFirstPricingProcAssign();
                item.UpdatedDate = System.DateTime.Now;
                manager.Update(item);
                PricingProcAssign result = manager.GetById(item.Id);
                // The dates are compared to the tick, so the stored value has to come back with
                // the same precision.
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
                // This deletes a stored row, so later runs need rows added back before Update and
                // Delete find one.
                PricingProcAssign item = GetFirstPricingProcAssign();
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
