/*
 * Runs create, read, update and delete tests for Offer records through one OfferManager against
 * the data store. CreateNewOffer builds an unsaved Offer from fixed sample values and links it to
 * user and entity rows read from other managers. Create and Read save such an object. Update and
 * Delete act on the first stored Offer that GetFirstOffer returns. The tests share the store
 * instead of isolating it, so a Delete run removes the row that a later Update or Delete run would
 * otherwise take as first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.EC
{
    /// <summary>
    /// Test Data Access Layer class for Offer. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class OfferTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Set once in the constructor; NUnit builds a single fixture instance by default, so all
        /// four tests use this same manager.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects.OfferManager manager;

        public OfferTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects.OfferManager();
        }

        /// <summary>
        /// Returns an Offer that exists only in memory. Nothing is written until a test calls Save.
        /// The reference properties are read from existing rows, so at least one user row and one
        /// entity row must exist. With no such row, the [0] index fails with an exception, and the
        /// calling test's catch turns that into a failure.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer CreateNewOffer()
        {
            TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = new TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer();
                        //@@INSERT_OFFER - Do not remove this line
obj.OfferType = 0;  
obj.OfferCode = "Test";  
obj.DocumentDate = DateTime.Now;  
obj.ReferenceNo = "Test Te";  
obj.Revision = 23;  
obj.OriginalOfferID = 9;  
obj.OriginalOfferCode = "Test T";  
obj.SourceOfferID = 55;  
obj.SourceOfferCode = "Test Test Te";  
obj.IsPublic = "T";  
obj.CurrencyCode = "Te";  
// Convert.ToDecimal(78) yields 78m; the same form gives 54m, 22m, 37m and 52m for the amount
// fields further down.
obj.ExchangeRate = System.Convert.ToDecimal(78);  
obj.PaymentTermID = 72;  
obj.ShipmentTermCode = 0;  
obj.PaymentMethodCode = 0;  
obj.ShipmentMethodCode = 0;  
obj.FromPortCode = "Test Test Test ";  
obj.ToPortCode = "Test Test Test ";  
obj.StartDate = DateTime.Now;  
obj.ExpireDate = DateTime.Now;  
obj.RespondDate = DateTime.Now;  
obj.RequestDate = DateTime.Now;  
obj.DeliveryDate = DateTime.Now;  
obj.SalesRepID = 50;  
obj.PurchaseAgentID = 33;  
obj.TotalAmount = System.Convert.ToDecimal(54);  
obj.LocalTotalAmount = System.Convert.ToDecimal(22);  
obj.TotalDiscount = System.Convert.ToDecimal(37);  
obj.TotalDiscountAmt = System.Convert.ToDecimal(52);  
obj.Comments = "Test Test Test Test Test Test Te";  
obj.Status = 0;  
obj.CreatedDate = DateTime.Now;  
obj.UpdatedDate = DateTime.Now;  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager man1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
// Each reference gets a fresh manager and takes element 0 of its own GetAll(1) call. If those
// calls list rows in the same order, both user fields refer to one user and all seven entity
// fields refer to one entity.
obj.UpdatedUser = man1.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager man2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
obj.CreatedUser = man2.GetAll(1)[0];  
obj.Version = null;  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man3 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.BillToEntity = man3.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man4 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.BuyerEntity = man4.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man5 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.CarrierEntity = man5.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man6 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.Entity = man6.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man7 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.SellerEntity = man7.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man8 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.ShipFromEntity = man8.GetAll(1)[0];  
                TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager man9 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
obj.ShipToEntity = man9.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Unlike CreateNewOffer, this reads a stored Offer. It stops the test with an explicit
        /// message when GetAll(1) yields nothing, and otherwise returns element 0.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer GetFirstOffer()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws NUnit's AssertionException, so when called from inside a
                // test's try block it lands in that test's catch and is reported again through
                // ex.ToString().
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the Offer.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = this.CreateNewOffer();
                // Passes when Save returns any non-null object without throwing; the inserted row
                // stays in the store afterwards.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the Offer.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = this.CreateNewOffer();
                manager.Save(obj);
                // The lookup uses obj.Id after Save, so it depends on Save having left the new key
                // on obj.
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer newObj = manager.GetById(obj.Id);
                // AreEqual defers to Offer's own Equals, so that type decides what counts as a
                // match, not a field-by-field check here.
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the Offer.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = this.GetFirstOffer();
                obj.UpdatedDate = DateTime.Now;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer newObj = manager.GetById(obj.Id);
                // The comparison is exact, so it passes only when the store gives back UpdatedDate
                // at the full precision DateTime.Now produced.
                Assert.AreEqual(obj.UpdatedDate , newObj.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the Offer.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects.Offer obj = this.GetFirstOffer();
                // Removes the first stored Offer for good, so GetFirstOffer in a later run sees a
                // different first row, or fails once the table is empty.
                manager.Delete(obj);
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
