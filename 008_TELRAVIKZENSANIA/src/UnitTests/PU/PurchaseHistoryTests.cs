/*
 * Exercises PurchaseHistoryManager against a live database with four NUnit tests covering save,
 * read-back, update and delete. Create and Read build a fresh record through
 * CreateNewPurchaseHistory. That method fills scalar fields from literals and borrows a user and
 * an entity from rows already stored. Update and Delete instead act on whatever row
 * GetFirstPurchaseHistory returns. All tests share the one manager made in the constructor, and
 * every test catches any exception, assertion failures included, and reports it through
 * Assert.Fail.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// This is a test class for PurchaseHistoryTests and is intended
    /// to contain all PurchaseHistoryTests Unit Tests
    /// </summary>
    [TestFixture]
    public class PurchaseHistoryTests : UNuitTestBase
    {
        /// <summary>
        /// Single manager instance shared by every test in this fixture for saving, fetching,
        /// updating and deleting the record under test; lookups of related rows use their own
        /// managers.
        /// </summary>
        protected PurchaseHistoryManager manager;
        
        public PurchaseHistoryTests()
        {
            manager = new PurchaseHistoryManager();
        }

        protected PurchaseHistory CreateNewPurchaseHistory()
        {
            PurchaseHistory purchaseHistory = new PurchaseHistory();
            // The IDs in this block are fixed literals rather than looked up, unlike CreatedUser,
            // UpdatedUser and Entity further down, which are taken from stored rows.
            purchaseHistory.SellerID = 78;
            purchaseHistory.BuyerID = 45;
            purchaseHistory.OrderTypeID = 34;
            purchaseHistory.StdItemID = 2;
            purchaseHistory.ItemID = 9;
            purchaseHistory.RelatedDocType = 0;
            purchaseHistory.RelatedDocCode = "Test T";
            purchaseHistory.RelatedDocID = 5;
            purchaseHistory.RelatedDocDetailID = 33;
            // Each DateTime.Now call reads the clock anew, so DocDate, PostDate, CreatedDate and
            // UpdatedDate may differ by a few ticks.
            purchaseHistory.DocDate = DateTime.Now;
            purchaseHistory.PostDate = DateTime.Now;
            purchaseHistory.BillToID = 40;
            purchaseHistory.ShipFromID = 1;
            purchaseHistory.ShipToID = 5;
            purchaseHistory.CarrierID = 31;
            purchaseHistory.WorkGroupID = 17;
            purchaseHistory.PurchaseAgentID = 67;
            purchaseHistory.PaymentTermID = 43;
            purchaseHistory.ShipmentTermCode = 0;
            purchaseHistory.ShipmentMethodCode = 0;
            purchaseHistory.PaymentMethodCode = 0;
            purchaseHistory.OrderID = 85;
            purchaseHistory.OrderCode = "Test Tes";
            purchaseHistory.DeptID = 26;
            purchaseHistory.CurrencyCode = "T";
            purchaseHistory.ExchangeRate = 11;
            purchaseHistory.Price = 96;
            purchaseHistory.Qty = 70;
            purchaseHistory.QtyInvoiced = 84;
            purchaseHistory.Amount = 33;
            purchaseHistory.AmountInvoiced = 36;
            purchaseHistory.TaxAmount = 43;
            purchaseHistory.TaxRate = 42;
            purchaseHistory.TaxAmountInvoiced = 88;
            purchaseHistory.PretaxPrice = 12;
            purchaseHistory.PretaxAmount = 85;
            purchaseHistory.LocalPrice = 41;
            purchaseHistory.LocalAmount = 62;
            purchaseHistory.LocalAmountInvoiced = 46;
            purchaseHistory.CreatedDate = DateTime.Now;
            purchaseHistory.UpdatedDate = DateTime.Now;
            // CreatedUser and UpdatedUser both come from element 0 of UserManager.GetAll(1), so
            // they are filled by the same kind of call and need a stored user; if the result is
            // empty there is no element 0 and building the record fails before any save.
            UserManager UserManager_CreatedUserManager = new UserManager();
            purchaseHistory.CreatedUser = UserManager_CreatedUserManager.GetAll(1)[0];
            UserManager UserManager_UpdatedUserManager = new UserManager();
            purchaseHistory.UpdatedUser = UserManager_UpdatedUserManager.GetAll(1)[0];
            purchaseHistory.Version = null;
            // The entity reference likewise needs at least one stored entity row.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManager_EntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            purchaseHistory.Entity = EntityManager_EntityManager.GetAll(1)[0];
            return purchaseHistory;
        }

        protected PurchaseHistory GetFirstPurchaseHistory()
        {
            // Shared by Update and Delete so both act on a row already in the database rather than
            // one this fixture created.
            IList<PurchaseHistory> result = manager.GetAll(1);
            // Failing here with a readable message replaces an indexing failure on result[0] when
            // the table is empty.
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new PurchaseHistory in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                PurchaseHistory purchaseHistory = CreateNewPurchaseHistory();
                // Only the non-null return of Save is checked; the saved fields are not read back
                // in this test.
                object val = manager.Save(purchaseHistory);
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                // NUnit assertion failures are exceptions too, so a failed Assert.IsNotNull lands
                // here and is reported again with its full text.
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created PurchaseHistory.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                PurchaseHistory purchaseHistory = CreateNewPurchaseHistory();
                // The Id passed to GetById is read from the object after Save, so the test depends
                // on Save setting it on this instance.
                manager.Save(purchaseHistory);
                PurchaseHistory result = manager.GetById(purchaseHistory.Id);
                // The outcome rests on PurchaseHistory's Equals, applied to whatever GetById
                // returns.
                Assert.AreEqual(purchaseHistory, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update UpdatedDate of a first PurchaseHistory in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                PurchaseHistory purchaseHistory = GetFirstPurchaseHistory();
                // A fresh timestamp is written so the read-back shows the change; the exact
                // comparison below passes only if the value survives storage unchanged.
                purchaseHistory.UpdatedDate = DateTime.Now;
                manager.Update(purchaseHistory);
                PurchaseHistory result = manager.GetById(purchaseHistory.Id);
                Assert.AreEqual(purchaseHistory.UpdatedDate, result.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first PurchaseHistory in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                PurchaseHistory purchaseHistory = GetFirstPurchaseHistory();
                // This deletes a real stored row, the first one GetAll returns, so each run
                // removes a different first row.
                manager.Delete(purchaseHistory);
                purchaseHistory = manager.GetById(purchaseHistory.Id);
                // Passing needs GetById to return null for an Id that no longer exists.
                Assert.IsNull(purchaseHistory);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

    }
}
