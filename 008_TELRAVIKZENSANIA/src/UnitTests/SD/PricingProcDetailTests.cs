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
    /// This class provides unit level testing of PricingProcDetail
    /// </summary>
    [TestFixture]
    public class PricingProcDetailTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing PricingProcDetail
        /// </summary>
        protected PricingProcDetailManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public PricingProcDetailTests()
            : base()
        {
            // The base constructor has already run when this manager is created.
            manager = new PricingProcDetailManager();
        }

        /// <summary>
        /// This method populates a new PricingProcDetail with test data
        /// </summary>
        /// <returns>A new PricingProcDetail instance</returns>
        protected PricingProcDetail CreateNewPricingProcDetail()
        {
            // Builds an unsaved PricingProcDetail. CalcType and PricingProc are loaded from stored
            // rows, so both tables need at least one row.
            PricingProcDetail item = new PricingProcDetail();
            // StepNo and BaseStepNo are fixed sample numbers, and nothing in this test checks them
            // against each other.
            item.StepNo = 62;
            item.CalcMethod = 61;
            item.BaseStepNo = 1;
            item.Modified = "T";
            item.InputProtected = "T";
            UserManager CreatedUserManager = new UserManager();
            // [0] is indexed without an empty check, so an empty table stops the test here with an
            // exception.
            item.CreatedUser = CreatedUserManager.GetAll(1)[0];
            UserManager UpdatedUserManager = new UserManager();
            item.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            item.CreatedDate = System.DateTime.Now;
            item.UpdatedDate = System.DateTime.Now;
            // Version stays null, as for an object that has never been saved.
            item.Version = null;
            CalcTypeManager CalcTypeManager = new CalcTypeManager();
            item.CalcType = CalcTypeManager.GetAll(1)[0];
            PricingProcManager PricingProcManager = new PricingProcManager();
            item.PricingProc = PricingProcManager.GetAll(1)[0];
            return item;
        }

        /// <summary>
        /// Helper method gets first PricingProcDetail.  If no PricingProcDetail objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First PricingProcDetail found</returns>
        protected PricingProcDetail GetFirstPricingProcDetail()
        {
            // Only the first returned row is used.
            IList<PricingProcDetail> items = manager.GetAll(1);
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
                PricingProcDetail item = CreateNewPricingProcDetail();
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
                PricingProcDetail item = CreateNewPricingProcDetail();
                // The lookup relies on Save having set item.Id. The value returned by Save is not
                // used.
                manager.Save(item);
                PricingProcDetail result = manager.GetById(item.Id);
                // This passes only if PricingProcDetail's Equals counts the reloaded object as
                // equal to the saved one.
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
                PricingProcDetail item = GetFirstPricingProcDetail();
                item.UpdatedDate = System.DateTime.Now;
                manager.Update(item);
                PricingProcDetail result = manager.GetById(item.Id);
                // The comparison is exact to the tick, so the stored date must keep the precision
                // it was set with.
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
                // Deleting a stored row means later runs need rows added back before Update and
                // Delete can find one.
                PricingProcDetail item = GetFirstPricingProcDetail();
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
