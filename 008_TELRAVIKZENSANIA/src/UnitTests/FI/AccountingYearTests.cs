/*
 * Tests AccountingYear persistence by saving, fetching, updating and deleting records through one
 * AccountingYearManager with GetById lookups. CreateNewAccountingYear needs no other manager and
 * sets fixed values: SOBID 72, year 78 and status 64. Update and Delete both start from
 * GetFirstAccountingYear and so need a stored year. A Delete run removes that year, and later runs
 * then pick whatever row comes first next.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for AccountingYear. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class AccountingYearTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountingYearManager manager;

        public AccountingYearTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountingYearManager();
        }

        /// <summary>
        /// Returns an unsaved AccountingYear; no reference lookups are made, so building it never
        /// touches another table.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear CreateNewAccountingYear()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear();
                        //@@INSERT_ACCOUNT_YEAR - Do not remove this line
obj.SOBID = 72;  
// Convert.ToInt16(78) gives the short 78 stored in AccYear.
obj.AccYear = System.Convert.ToInt16(78);  
// BeginDate and EndDate take DateTime.Now from two consecutive calls, so they differ by at most a
// few ticks.
obj.BeginDate = DateTime.Now;  
obj.EndDate = DateTime.Now;  
obj.Status = 64;  
            return obj;
        }

        /// <summary>
        /// Gives back the first listed year, and fails with the shared message before indexing when
        /// the list is empty.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear GetFirstAccountingYear()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the AccountingYear.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = this.CreateNewAccountingYear();
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the AccountingYear.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = this.CreateNewAccountingYear();
                manager.Save(obj);
                // Relies on Save having set obj.Id; the comparison after it uses AccountingYear's
                // Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear newObj = manager.GetById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the AccountingYear.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = this.GetFirstAccountingYear();
                // The check reads Status back and compares it with 76, so it passes whenever the
                // stored value ends up as 76.
                obj.Status = 76;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear newObj = manager.GetById(obj.Id);
                Assert.AreEqual(obj.Status , newObj.Status);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the AccountingYear.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.AccountingYear obj = this.GetFirstAccountingYear();
                // Permanently deletes the first stored year, so subsequent GetFirstAccountingYear
                // calls see a different row or an empty table.
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                // A null result from GetById marks success.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
