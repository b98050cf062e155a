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
    /// This class provides unit level testing of PriceListDetail
    /// </summary>
    [TestFixture]
    public class PriceListDetailTests : UNuitTestBase
    {
        /// <summary>
        /// DAL object for managing PriceListDetail
        /// </summary>
        protected PriceListDetailManager manager;

        /// <summary>
        /// Test constructor causes DAL initialize to execute and creates
        /// a DAL instance
        /// </summary>
        public PriceListDetailTests()
            : base()
        {
            // The base constructor has already run when this manager is created.
            manager = new PriceListDetailManager();
        }

        /// <summary>
        /// This method populates a new PriceListDetail with test data
        /// </summary>
        /// <returns>A new PriceListDetail instance</returns>
        protected PriceListDetail CreateNewPriceListDetail()
        {
            // Brand, Category, Item, StdItem and PriceList below are each loaded from a stored
            // row. Every one of those tables needs at least one row.
            PriceListDetail item = new PriceListDetail();
            item.ListingYear = 51;
            item.UMCode = "Te";
            item.MinQty = new decimal(50);
            item.Value = new decimal(85);
            item.LineStatus = 0;
            item.Comments = "Test Test Test Test Test Test Test Test Test T";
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
            BrandManager BrandManager = new BrandManager();
            item.Brand = BrandManager.GetAll(1)[0];
            CategoryManager CategoryManager = new CategoryManager();
            item.Category = CategoryManager.GetAll(1)[0];
            ItemManager ItemManager = new ItemManager();
            item.Item = ItemManager.GetAll(1)[0];
            StdItemManager StdItemManager = new StdItemManager();
            item.StdItem = StdItemManager.GetAll(1)[0];
            PriceListManager PriceListManager = new PriceListManager();
            item.PriceList = PriceListManager.GetAll(1)[0];
            return item;
        }

        /// <summary>
        /// Helper method gets first PriceListDetail.  If no PriceListDetail objects are persisted,
        /// unit test will fail.
        /// </summary>
        /// <returns>First PriceListDetail found</returns>
        protected PriceListDetail GetFirstPriceListDetail()
        {
            // Only the first returned row is used.
            IList<PriceListDetail> items = manager.GetAll(1);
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
            // A failed assertion inside the try lands in the catch and is reported again, with its
            // stack trace, through ex.ToString().
            try
            {
                PriceListDetail item = CreateNewPriceListDetail();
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
                PriceListDetail item = CreateNewPriceListDetail();
                // GetById relies on Save having set item.Id. The value returned by Save is
                // ignored.
                manager.Save(item);
                PriceListDetail result = manager.GetById(item.Id);
                // PriceListDetail's Equals decides this. The reloaded object must compare equal to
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
                PriceListDetail item = GetFirstPriceListDetail();
                item.UpdatedDate = System.DateTime.Now;
                manager.Update(item);
                PriceListDetail result = manager.GetById(item.Id);
                // The dates are compared to the tick, so the stored value has to keep the
                // precision it was given.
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
                // Delete can find one again.
                PriceListDetail item = GetFirstPriceListDetail();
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
