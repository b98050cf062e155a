/*
 * Exercises CostCenterGroupDetailManager for CostCenterGroupDetail records: insert, load, update
 * and delete. CreateNewCostCenterGroupDetail sets the detail type and CCGroupDetailID 58, and
 * links the first cost center group returned by CostCenterGroupManager, so Create and Read need
 * that table to hold a row. Update and Delete work on the first stored detail from
 * GetFirstCostCenterGroupDetail. Delete removes that detail, so later runs start from whichever
 * detail is listed first next.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for CostCenterGroupDetail. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class CostCenterGroupDetailTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupDetailManager manager;

        public CostCenterGroupDetailTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupDetailManager();
        }

        /// <summary>
        /// Builds an unsaved detail; only the CostCenterGroup lookup reaches the store, and it
        /// indexes element 0 without an empty-list check.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail CreateNewCostCenterGroupDetail()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail();
                        //@@insert_cost_center_group_detail
obj.CCGroupDetailType = 0;  
obj.CCGroupDetailID = 58;  
                // A fresh CostCenterGroupManager is used just for this lookup; its first row is
                // the group the new detail belongs to.
                TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupManager man1 = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupManager();
obj.CostCenterGroup = man1.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Returns element 0 of GetAll(1), or stops the test with the shared message when the list
        /// is empty.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail GetFirstCostCenterGroupDetail()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the CostCenterGroupDetail.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = this.CreateNewCostCenterGroupDetail();
                // Any non-null id with no exception counts as a pass, and the saved detail remains
                // in the store.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the CostCenterGroupDetail.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = this.CreateNewCostCenterGroupDetail();
                manager.Save(obj);
                // Loads by the Id that Save left on obj; equality is judged by
                // CostCenterGroupDetail's Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the CostCenterGroupDetail.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = this.GetFirstCostCenterGroupDetail();
                // Sets 59, one above the 58 used by new details. If the first stored detail
                // already holds 59, the check still passes with nothing changed.
                obj.CCGroupDetailID = 59;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail newObj = manager.LoadById(obj.Id);
                // Compares the in-memory value with the reloaded one, so a pass means the store
                // returned 59 for this key.
                Assert.AreEqual(obj.CCGroupDetailID , newObj.CCGroupDetailID);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the CostCenterGroupDetail.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroupDetail obj = this.GetFirstCostCenterGroupDetail();
                // Deletes the first stored detail for good, which changes what
                // GetFirstCostCenterGroupDetail returns in later runs.
                manager.Delete(obj);
                obj = manager.LoadById(obj.Id);
                // Null from LoadById is the passing result; an exception instead ends up in the
                // catch as a failure.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
