/*
 * Runs create, read, update and delete checks on ItemPlanningData records through one shared
 * ItemPlanningDataManager. CreateNewItemPlanningData fills the linked ids and the stock, lead-time
 * and coverage values with fixed numbers, and takes the first User row for both audit users.
 * Update and Delete act on the first stored ItemPlanningData, so that table and the User table
 * must be non-empty. Each test turns any exception into Assert.Fail with the exception text.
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
    public class ItemPlanningDataTests:UNuitTestBase
    {
        /// <summary>
        /// Created once in the constructor and shared by every test.
        /// </summary>
        protected ItemPlanningDataManager manager;

        public ItemPlanningDataTests()
        {
            manager = new ItemPlanningDataManager();
        }

        protected ItemPlanningData CreateNewItemPlanningData()
        {
            ItemPlanningData itemPlanningData=new ItemPlanningData();
             // EntityID, ItemID and StdItemID are fixed numbers; no row is loaded from their
             // tables to supply them.
             itemPlanningData.EntityID = 94;
             itemPlanningData.ItemID = 47;
             itemPlanningData.StdItemID = 76;
             // Stock, safety, lead-time, cycle and coverage values are fixed numbers, assigned as
             // given with no check between them.
             itemPlanningData.MaxStockQty = 56;
             itemPlanningData.MinStockQty = 74;
             itemPlanningData.ReplenishType = 0;
             itemPlanningData.SafetyStock = 40;
             itemPlanningData.SafetyDay = 49;
             itemPlanningData.LeadTime = 63;
             itemPlanningData.OrderCycleTime = 61;
             itemPlanningData.CoverageRate = 72;
            UserManager userManager = new UserManager();
             // GetAll(1)[0] throws on an empty User table, and the calling test's catch reports
             // it.
             itemPlanningData.CreatedUser = userManager.GetAll(1)[0];
            UserManager userManager2 = new UserManager();
             itemPlanningData.UpdatedUser = userManager2.GetAll(1)[0];
             itemPlanningData.CreatedDate = DateTime.Now;
             itemPlanningData.UpdatedDate = DateTime.Now;
             // Version stays null until the record is saved.
             itemPlanningData.Version = null;

            return itemPlanningData;
        }

        protected ItemPlanningData GetFirstItemPlanningData()
        {
            IList<ItemPlanningData> itemPlanningDatas = manager.GetAll(1);

            if (itemPlanningDatas.Count == 0)
            {
                // Assert.Fail throws, so the index below runs only on a non-empty table.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return itemPlanningDatas[0];
        }

        #region ItemPlanningDataTest Test

        /// <summary>
        ///   A test for Create (ItemPlanningData)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {

                ItemPlanningData itemPlanningData = CreateNewItemPlanningData();

                // Any non-null identifier from Save passes the test.
                object newID = manager.Save(itemPlanningData);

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
                ItemPlanningData itemPlanningData = CreateNewItemPlanningData();
                manager.Save(itemPlanningData);

                // Reads back by the Id the object carries after Save and expects an equal record.
                ItemPlanningData itemPlanningDataRead = manager.GetById(itemPlanningData.Id);

                Assert.AreEqual(itemPlanningData, itemPlanningDataRead);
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
                ItemPlanningData itemPlanningData = GetFirstItemPlanningData();

                // UpdatedDate is the only change, and the value reloaded by GetById must match it.
                itemPlanningData.UpdatedDate = DateTime.Now;

                manager.Update(itemPlanningData);

                ItemPlanningData itemPlanningDataUpdated = manager.GetById(itemPlanningData.Id);

                Assert.AreEqual(itemPlanningData.UpdatedDate, itemPlanningDataUpdated.UpdatedDate);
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
                ItemPlanningData itemPlanningData = GetFirstItemPlanningData();

                manager.Delete(itemPlanningData);

                // After Delete, GetById on the same Id must return null.
                itemPlanningData = manager.GetById(itemPlanningData.Id);

                Assert.IsNull(itemPlanningData);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion ItemPlanningDataTest Test

    }
}
