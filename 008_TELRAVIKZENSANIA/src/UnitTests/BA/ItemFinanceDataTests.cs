/*
 * Covers create, read, update and delete of ItemFinanceData records through one
 * ItemFinanceDataManager. CreateNewItemFinanceData sets the linked ids EntityID, StdItemID and
 * ItemID as plain numbers rather than loaded records, and takes the first User row for both audit
 * users. Update and Delete use the first stored ItemFinanceData, so that table and the User table
 * must each hold at least one row. Any exception inside a test is reported through Assert.Fail
 * with its text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class ItemFinanceDataTests:UNuitTestBase
    {
        /// <summary>
        /// Built in the constructor; every test and helper uses this one instance.
        /// </summary>
        protected ItemFinanceDataManager manager;

        public ItemFinanceDataTests()
        {
            manager = new ItemFinanceDataManager();
        }

        protected ItemFinanceData CreateNewItemFinanceData()
        {
            ItemFinanceData itemFinanceData=new ItemFinanceData();

             // EntityID, StdItemID and ItemID are fixed numbers; no row is loaded from their
             // tables to supply them.
             itemFinanceData.EntityID = 18;
            itemFinanceData.CostMethod = 0;
             itemFinanceData.PlannedCostPrice =25;
             itemFinanceData.GLGroupCode = "Tes";
             itemFinanceData.StdItemID = 67;
            UserManager userManager = new UserManager();
             // GetAll(1)[0] throws if no User row exists; the test's catch turns that into a
             // failure.
             itemFinanceData.CreatedUser = userManager.GetAll(1)[0];
            UserManager userManager2 = new UserManager();
             itemFinanceData.UpdatedUser = userManager2.GetAll(1)[0];
             itemFinanceData.CreatedDate = DateTime.Now;
             itemFinanceData.UpdatedDate = DateTime.Now;
             // Version starts null on the unsaved record.
             itemFinanceData.Version = null;
             itemFinanceData.ItemID = 90;
             return itemFinanceData;
        }

        protected ItemFinanceData GetFirstItemFinanceData()
        {
            IList<ItemFinanceData> itemFinanceDatas = manager.GetAll(1);

            if (itemFinanceDatas.Count == 0)
            {
                // Assert.Fail throws, so the return below runs only when at least one row exists.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return itemFinanceDatas[0];
        }

        #region ItemFinanceDataTest Test

        /// <summary>
        ///   A test for Create (ItemFinanceData)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {

                ItemFinanceData itemFinanceData = CreateNewItemFinanceData();

                // Passes when Save returns a non-null identifier.
                object newID = manager.Save(itemFinanceData);

                Assert.IsNotNull(newID);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Read (object)
        /// </summary>
        [Test]
        public void Read()
        {


            try
            {
                ItemFinanceData itemFinanceData = CreateNewItemFinanceData();
                manager.Save(itemFinanceData);

                // Uses the Id set on the object by Save and expects the read-back record to equal
                // the saved one.
                ItemFinanceData itemFinanceDataRead = manager.GetById(itemFinanceData.Id);

                Assert.AreEqual(itemFinanceData, itemFinanceDataRead);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Update (object)
        /// </summary>
        [Test]
        public void Update()
        {


            try
            {
                ItemFinanceData itemFinanceData = GetFirstItemFinanceData();

                // Only UpdatedDate changes, and the reloaded value must match it exactly.
                itemFinanceData.UpdatedDate = DateTime.Now;

                manager.Update(itemFinanceData);

                ItemFinanceData itemFinanceDataUpdated = manager.GetById(itemFinanceData.Id);

                Assert.AreEqual(itemFinanceData.UpdatedDate, itemFinanceDataUpdated.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }


        /// <summary>
        ///   A test for Delete (object)
        /// </summary>
        [Test]
        public void Delete()
        {


            try
            {
                ItemFinanceData itemFinanceData = GetFirstItemFinanceData();

                manager.Delete(itemFinanceData);

                // After Delete, the lookup by the same Id must give null.
                itemFinanceData = manager.GetById(itemFinanceData.Id);

                Assert.IsNull(itemFinanceData);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion ItemFinanceDataTest Test

    }
}
