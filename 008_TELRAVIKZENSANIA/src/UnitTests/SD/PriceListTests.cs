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
    /// This class provides unit level testing of PriceList
    /// </summary>
    [TestFixture]
    public class PriceListTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing PriceList
        /// </summary>
        protected PriceListManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public PriceListTests()
            : base()
        {
            // The base constructor has already run when this manager is created.
            manager = new PriceListManager();
        }

        /// <summary>
        /// This method populates a new PriceList with test data
        /// </summary>
        /// <returns>A new PriceList instance</returns>
        protected PriceList CreateNewPriceList()
        {
            // Builds an unsaved PriceList. BPGroup, the owner and sales entities, and CalcType are
            // loaded from stored rows, so those tables must not be empty.
            PriceList item = new PriceList();
            item.PriceListCode = "Test Test";
            item.PriceListDesc = "Test Test Test Test Tes";
            item.DocumentDate = System.DateTime.Now;
            item.SourcePLID = 3;
            item.BPGroupID1 = 47;
            item.BPGroupID3 = 16;
            item.BPGroupID2 = 10;
            item.BPGroupID4 = 6;
            item.CustomerID = 40;
            item.ApplyScopeType = 0;
            item.PriceLevel = 81;
            item.CurrencyCode = "T";
            // BeginDate and EndDate come from two separate clock reads, so they can differ by a
            // few ticks.
            item.BeginDate = System.DateTime.Now;
            item.EndDate = System.DateTime.Now;
            item.Priority = 0;
            item.Revision = 0;
            item.Comments = "Test Test Test Test Test ";
            item.Status = 0;
            UserManager CreatedUserManager = new UserManager();
            // [0] has no empty check, so an empty table stops the test here with an exception.
            item.CreatedUser = CreatedUserManager.GetAll(1)[0];
            UserManager UpdatedUserManager = new UserManager();
            item.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            item.CreatedDate = System.DateTime.Now;
            item.UpdatedDate = System.DateTime.Now;
            // Version stays null, as for an object that has never been saved.
            item.Version = null;
            BPGroupManager BPGroupManager = new BPGroupManager();
            item.BPGroup = BPGroupManager.GetAll(1)[0];
            EntityManager OwnerEntityManager = new EntityManager();
            item.OwnerEntity = OwnerEntityManager.GetAll(1)[0];
            EntityManager SalesEntityManager = new EntityManager();
            item.SalesEntity = SalesEntityManager.GetAll(1)[0];
            CalcTypeManager CalcTypeManager = new CalcTypeManager();
            item.CalcType = CalcTypeManager.GetAll(1)[0];
            return item;
        }

        /// <summary>
        /// Helper method gets first PriceList.  If no PriceList objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First PriceList found</returns>
        protected PriceList GetFirstPriceList()
        {
            // Only the first returned row is used.
            IList<PriceList> items = manager.GetAll(1);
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
                PriceList item = CreateNewPriceList();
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
                PriceList item = CreateNewPriceList();
                // The lookup relies on Save having set item.Id. The value returned by Save is not
                // used.
                manager.Save(item);
                PriceList result = manager.GetById(item.Id);
                // PriceList's Equals decides whether the reloaded object counts as equal to the
                // saved one.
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
                PriceList item = GetFirstPriceList();
                item.UpdatedDate = System.DateTime.Now;
                manager.Update(item);
                PriceList result = manager.GetById(item.Id);
                // The dates are compared to the tick, so this holds only if the stored value keeps
                // that precision.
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
                // The PriceListDetail fixture takes its price list from this table, so deleting a
                // row here leaves fewer for it.
                PriceList item = GetFirstPriceList();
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
