/*
 * Runs create, read, update and delete tests for AccountingPeriod records through one
 * AccountingPeriodManager, using GetById for lookups. CreateNewAccountingPeriod calls no other
 * manager and sets only plain values, such as SOBID 33 and status 61. Update and Delete rely on
 * GetFirstAccountingPeriod, so at least one stored period must exist. Delete removes that first
 * period, which changes what the next Update or Delete run finds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for AccountingPeriod. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class AccountingPeriodTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountingPeriodManager manager;

        public AccountingPeriodTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountingPeriodManager();
        }

        /// <summary>
        /// The object is unsaved; the Save call in Create and Read is what writes it.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod CreateNewAccountingPeriod()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod();
                        //@@INSERT_ACCOUNT_PERIOD - Do not remove this line
obj.SOBID = 33;  
// Convert.ToInt16 turns 12 and 31 into short values for AccYear and AccPeriod.
obj.AccYear = System.Convert.ToInt16(12);  
obj.AccPeriod = System.Convert.ToInt16(31);  
// BeginDate, EndDate and CloseDate each read DateTime.Now in turn, so they fall within moments of
// each other.
obj.BeginDate = DateTime.Now;  
obj.EndDate = DateTime.Now;  
obj.CloseDate = DateTime.Now;  
obj.Status = 61;  
            return obj;
        }

        /// <summary>
        /// Returns element 0, or stops the test with the shared message when GetAll(1) comes back
        /// empty.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod GetFirstAccountingPeriod()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the AccountingPeriod.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = this.CreateNewAccountingPeriod();
                // Any non-null id without an exception counts as success, and the new row is left
                // in place.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the AccountingPeriod.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = this.CreateNewAccountingPeriod();
                manager.Save(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod newObj = manager.GetById(obj.Id);
                // Whole-object equality follows AccountingPeriod's own Equals.
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the AccountingPeriod.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = this.GetFirstAccountingPeriod();
                // 45 differs from the 61 that CreateNewAccountingPeriod uses, but the first stored
                // row may already hold 45. In that case the round trip is checked without any
                // value actually changing.
                obj.Status = 45;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod newObj = manager.GetById(obj.Id);
                Assert.AreEqual(obj.Status , newObj.Status);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the AccountingPeriod.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingPeriod obj = this.GetFirstAccountingPeriod();
                manager.Delete(obj);
                // A null result is the only passing outcome; an exception from GetById goes to the
                // catch and fails the test.
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
