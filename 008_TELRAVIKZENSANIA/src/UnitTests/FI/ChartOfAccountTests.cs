/*
 * Tests creating, reading and deleting ChartOfAccount records through ChartOfAccountManager; this
 * fixture has no update test. CreateNewChartOfAccount sets one property, BGEntity, from the first
 * row of EntityManager.GetAll(1), so Create and Read need at least one entity row. Delete removes
 * the first stored chart found by GetFirstChartOfAccount. That matters beyond this fixture,
 * because CreateNewAccount in AccountTests also takes its chart from this manager's first row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for ChartOfAccount. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class ChartOfAccountTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ChartOfAccountManager manager;

        public ChartOfAccountTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ChartOfAccountManager();
        }

        /// <summary>
        /// Apart from BGEntity, every property keeps the value a new ChartOfAccount starts with.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount CreateNewChartOfAccount()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount();
                        //@@INSERT_CHART_OF_ACCOUNT
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
// Takes element 0 without checking for an empty list, so with no entity rows the index throws and
// the calling test fails in its catch.
obj.BGEntity = man1.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Returns the first stored chart, or stops the test with the shared message when none
        /// exists.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount GetFirstChartOfAccount()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the ChartOfAccount.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount obj = this.CreateNewChartOfAccount();
                // Success only needs a non-null return from Save and no exception.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the ChartOfAccount.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount obj = this.CreateNewChartOfAccount();
                manager.Save(obj);
                // LoadById is called with the key Save left on obj, and the objects are compared
                // through ChartOfAccount's Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the ChartOfAccount.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ChartOfAccount obj = this.GetFirstChartOfAccount();
                // Deleting this row also changes which chart AccountTests.CreateNewAccount picks
                // up on its next run.
                manager.Delete(obj);
                obj = manager.LoadById(obj.Id);
                // Passes only when LoadById yields null for the deleted key.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
