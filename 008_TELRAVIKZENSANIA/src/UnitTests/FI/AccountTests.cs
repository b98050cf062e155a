/*
 * Exercises AccountManager's save, load, update and delete paths for Account records against the
 * data store. CreateNewAccount fills an unsaved Account with fixed values and ties it to the first
 * chart-of-accounts row and the first set-of-books row. Create and Read insert such objects, while
 * Update and Delete work on the first stored Account that GetFirstAccount returns. Lookups go
 * through LoadById. Delete permanently removes the row that later runs would otherwise take as
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for AccountCode. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class AccountTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and shared by every test in the fixture.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountManager manager;

        public AccountTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.AccountManager();
        }

        /// <summary>
        /// Builds the Account in memory only. The two reference properties at the end each take
        /// element 0 with no empty-list check, so at least one chart-of-accounts row and one
        /// set-of-books row must exist.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account CreateNewAccount()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account();
                        //@@INSERT_GL_ACCOUNT
obj.AccountLevel = 0;  
obj.AccountCode = "Te";  
obj.AccountName = "Test Test Test Test Test Test T";  
obj.AccountDesc = "Test Test ";  
obj.QuickCode = "Test Test Test Test Test Test";  
obj.Grade = 0;  
obj.ParentAccountID = 10;  
obj.IsBottom = "T";  
obj.FromType = 0;  
obj.DCFlag = "T";  
// Convert.ToInt64(0) passes a long 0, whereas ParentAccountID and the other ID fields above take
// plain int literals.
obj.ReferExchangeAccountID = System.Convert.ToInt64(0);  
obj.GLAccountClassCode = "Test Test T";  
obj.ProfitAndLossType = 0;  
obj.LedgerFlag = "T";  
obj.LedgerType = 0;  
obj.TaxRelatedFlag = "T";  
obj.TaxType = 0;  
obj.GLAssItemFlag = "T";  
obj.AssistantItemID = 9;  
obj.CreateSubAccountFlag = "T";  
obj.ForeignCurrencyFlag = "T";  
obj.CurrencyType = 0;  
obj.CurrencyCode = "T";  
obj.ForeCurrencyCode = "T";  
obj.DateControlFlag = "T";  
// StartDate and EndDate read DateTime.Now one after the other, so the range covers only the
// instant between the two calls.
obj.StartDate = DateTime.Now;  
obj.EndDate = DateTime.Now;  
obj.LockFlag = "T";  
obj.DailyAccountFlag = "T";  
obj.SettlementFlag = "T";  
obj.ForcibleSettlementFlag = "T";  
obj.InterestFlag = "T";  
obj.AdjustFlag = "T";  
obj.ControlFlag = "T";  
obj.FlagContainer = "Te";  
obj.LCAccountType = 0;  
obj.RelatedAccountID = 47;  
obj.CostAccountID = 53;  
obj.InvAaccountID = 95;  
obj.Status = 0;  
                TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ChartOfAccountManager man1 = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ChartOfAccountManager();
obj.COAChartOfAccount = man1.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.SetOfBookManager man2 = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.SetOfBookManager();
obj.SOBSetOfBook = man2.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Returns the first Account from GetAll(1). An empty list stops the test with the fixed
        /// message before list[0] is reached.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account GetFirstAccount()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the AccountCode.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = this.CreateNewAccount();
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the AccountCode.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = this.CreateNewAccount();
                manager.Save(obj);
                // LoadById uses the key that Save left on obj; the match itself is decided by
                // Account's own Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the AccountCode.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = this.GetFirstAccount();
                // Writes 0 and then compares the reloaded Status with the in-memory one, so the
                // check passes whenever both read 0, whatever Status held before.
                obj.Status = 0;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj.Status , newObj.Status);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the AccountCode.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.Account obj = this.GetFirstAccount();
                // After this call, GetFirstAccount in a later run returns a different row, or
                // fails on an empty table.
                manager.Delete(obj);
                obj = manager.LoadById(obj.Id);
                // Passes only if LoadById returns null for the removed key rather than throwing.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
