/*
 * Runs four database tests against PurchasePlanManager. Create saves a newly built plan, Read
 * saves one and fetches it back by Id, Update rewrites UpdatedDate on the first stored plan, and
 * Delete removes that first plan. CreateNewPurchasePlan combines literal quantities, prices and
 * codes with references taken from element 0 of many managers' GetAll(1). Because of that, even
 * Create and Read need a row already stored in each of those tables, including the purchase plan
 * table itself. The fixture's single manager is shared by all tests, and each test turns any
 * exception into an Assert.Fail carrying the exception text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// This is a test class for PurchasePlanTests and is intended
    /// to contain all PurchasePlanTests Unit Tests
    /// </summary>
    [TestFixture]
    public class PurchasePlanTests : UNuitTestBase
    {
        /// <summary>
        /// Manager for the record under test; the related lookups in CreateNewPurchasePlan build
        /// their own managers, including a second PurchasePlanManager.
        /// </summary>
        protected PurchasePlanManager manager;
        
        public PurchasePlanTests()
        {
            manager = new PurchasePlanManager();
        }

        protected PurchasePlan CreateNewPurchasePlan()
        {
            PurchasePlan purchasePlan = new PurchasePlan();
            // OrderID and the quantities, prices and codes below are fixed literals, not looked
            // up, while the linked objects further down come from stored data.
            purchasePlan.OrderID = 82;
            purchasePlan.UMCode = "Te";
            purchasePlan.RequestQty = 26;
            purchasePlan.BaseRequestQty = 58;
            // RequestDate, CreatedDate and UpdatedDate each read DateTime.Now separately and may
            // differ by a few ticks.
            purchasePlan.RequestDate = DateTime.Now;
            purchasePlan.OrderQty = 60;
            purchasePlan.ReceiveQty = 94;
            purchasePlan.CurrencyCode = "Te";
            purchasePlan.ExchangeRate = 88;
            purchasePlan.SuggestedPrice = 25;
            purchasePlan.Price = 27;
            purchasePlan.LocalPrice = 1;
            purchasePlan.PurchaseAgentID = 65;
            purchasePlan.Comments = "Test Test Test Test Test Test Test Test T";
            purchasePlan.LineStatus = 3;
            // UpdatedUser and CreatedUser both take element 0 of UserManager.GetAll(1), so a
            // stored user must exist.
            UserManager UserManager_UpdatedUserManager = new UserManager();
            purchasePlan.UpdatedUser = UserManager_UpdatedUserManager.GetAll(1)[0];
            UserManager UserManager_CreatedUserManager = new UserManager();
            purchasePlan.CreatedUser = UserManager_CreatedUserManager.GetAll(1)[0];
            purchasePlan.CreatedDate = DateTime.Now;
            purchasePlan.UpdatedDate = DateTime.Now;
            purchasePlan.Version = null;
            // BuyerEntity, Entity and SellerEntity are each fetched through a new EntityManager,
            // but all take element 0 of GetAll(1), so one stored entity row is enough for all
            // three.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManager_BuyerEntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            purchasePlan.BuyerEntity = EntityManager_BuyerEntityManager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManager_EntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            purchasePlan.Entity = EntityManager_EntityManager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManager_SellerEntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            purchasePlan.SellerEntity = EntityManager_SellerEntityManager.GetAll(1)[0];
            // Each of these references needs at least one stored row in its table; an empty table
            // leaves no element 0, and the record cannot be built.
            ItemManager ItemManager_ItemManager = new ItemManager();
            purchasePlan.Item = ItemManager_ItemManager.GetAll(1)[0];
            StdItemManager StdItemManager_StdItemManager = new StdItemManager();
            purchasePlan.StdItem = StdItemManager_StdItemManager.GetAll(1)[0];
            WorkGroupManager WorkGroupManager_WorkGroupManager = new WorkGroupManager();
            purchasePlan.WorkGroup = WorkGroupManager_WorkGroupManager.GetAll(1)[0];
            PRManager PRManager_PRManager = new PRManager();
            purchasePlan.PR = PRManager_PRManager.GetAll(1)[0];
            PRDetailManager PRDetailManager_PRDetailManager = new PRDetailManager();
            purchasePlan.PRDetail = PRDetailManager_PRDetailManager.GetAll(1)[0];
            // SourcePlanPurchasePlan is taken from an existing purchase plan, so Create and Read
            // need the purchase plan table to hold a row before they can add one.
            PurchasePlanManager PurchasePlanManager_PurchasePlanManager = new PurchasePlanManager();
            purchasePlan.SourcePlanPurchasePlan = PurchasePlanManager_PurchasePlanManager.GetAll(1)[0];
            OrderDetailManager OrderDetailManager_OrderDetailManager = new OrderDetailManager();
            purchasePlan.OrderDetail = OrderDetailManager_OrderDetailManager.GetAll(1)[0];
            return purchasePlan;
        }

        protected PurchasePlan GetFirstPurchasePlan()
        {
            // Used by Update and Delete, which act on the first stored plan rather than one
            // created here.
            IList<PurchasePlan> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                // Stops with a readable message instead of failing on result[0] for an empty
                // table.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new PurchasePlan in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                PurchasePlan purchasePlan = CreateNewPurchasePlan();
                object val = manager.Save(purchasePlan);
                // Create checks only that Save returned a non-null value.
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                // NUnit signals assertion failures with exceptions, so a failed assertion above is
                // caught and reported again with the full exception text.
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created PurchasePlan.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                PurchasePlan purchasePlan = CreateNewPurchasePlan();
                // The return value of Save is ignored here; the Id used next is read from the
                // object after Save, so Save must set it.
                manager.Save(purchasePlan);
                PurchasePlan result = manager.GetById(purchasePlan.Id);
                // The outcome rests on PurchasePlan's Equals for the fetched object.
                Assert.AreEqual(purchasePlan, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update UpdatedDate of a first PurchasePlan in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                PurchasePlan purchasePlan = GetFirstPurchasePlan();
                // A new timestamp is written so the read-back shows whether the update was stored;
                // the exact comparison needs the value to come back unchanged.
                purchasePlan.UpdatedDate = DateTime.Now;
                manager.Update(purchasePlan);
                PurchasePlan result = manager.GetById(purchasePlan.Id);
                Assert.AreEqual(purchasePlan.UpdatedDate, result.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first PurchasePlan in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                PurchasePlan purchasePlan = GetFirstPurchasePlan();
                // Deletes a real stored plan, so each run removes the current first row.
                manager.Delete(purchasePlan);
                purchasePlan = manager.GetById(purchasePlan.Id);
                // Passing requires GetById to return null for a deleted Id.
                Assert.IsNull(purchasePlan);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

    }
}
