/*
 * Tests PRT persistence through PRTManager using one manager per fixture. CreateNewPRT builds an
 * unsaved PRT whose party, department and several code fields are fixed numbers. Its Entity,
 * SellerEntity and ReturnOrderType are loaded objects taken as the first row from their managers.
 * Create and Read save a new PRT, and Read reloads it by Id. Update and Delete work on the first
 * stored PRT and confirm the change through GetById. Entity, order type and user tables must
 * contain data.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// Summary description for PRTTests
    /// </summary>
    [TestFixture]
    public class PRTTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Assigned in the constructor; every test in the fixture instance uses this one manager.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager manager;

        public void getTotalMountTest()
        {
            decimal a;
            a = manager.GetTotalAmountById(100005);
            decimal b = 0.5m;
            Assert.AreEqual(b, a);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PRTTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager();
        }

        /// <summary>
        /// Creates a new PRT
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT CreateNewPRT()
        {
            // The returned PRT is unsaved; Create and Read persist it through the shared manager.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT newPRT = new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT();
            //primitive properties
            newPRT.PRTCode = "Test Test ";
            // DocumentDate, PostDate, CreatedDate and UpdatedDate each read DateTime.Now
            // separately, so they can differ slightly.
            newPRT.DocumentDate = DateTime.Now;
            newPRT.WorkGroupID = 68;
            newPRT.PurchaseAgentID = 69;
            newPRT.SOBID = 40;
            newPRT.AccYear = 97;
            newPRT.AccPeriod = 50;
            newPRT.PostDate = DateTime.Now;
            // Buyer, ship-from, ship-to, bill-to and department are given as numeric ids that this
            // code never looks up, while Entity, SellerEntity and ReturnOrderType below are loaded
            // objects.
            newPRT.BuyerID = 39;
            newPRT.ShipFromID = 72;
            newPRT.ShipToID = 84;
            newPRT.BillToID = 77;
            // Nullable ints such as CarrierID, Revision and PaymentTermID get explicit (Int32?)
            // values, so none is stored as null; Revision and the term and method codes are 0.
            newPRT.CarrierID = (Int32?)22;
            newPRT.DeptID = 81;
            newPRT.Revision = (Int32?)0;
            newPRT.PaymentTermID = (Int32?)99;
            newPRT.ShipmentTermCode = (Int32?)0;
            newPRT.ShipmentMethodCode = (Int32?)0;
            newPRT.PaymentMethodCode = (Int32?)0;
            // ReturnReasonCode and RelatedDocType are 0 for every PRT built here.
            newPRT.ReturnReasonCode = 0;
            newPRT.RelatedDocType = 0;
            newPRT.RelatedDocID = (Int32?)60;
            newPRT.RelatedDocCode = "Te";
            newPRT.RefrenceNo = "Tes";
            // TotalAmount, LocalTotalAmount, TaxAmount and PretaxAmount are independent literals;
            // nothing here sums them from each other or from detail lines.
            newPRT.TotalAmount = 84;
            newPRT.LocalTotalAmount = 63;
            newPRT.TaxAmount = 35;
            newPRT.PretaxAmount = 44;
            newPRT.StorageAreaID = (Int32?)19;
            newPRT.PrintNum = (Int32?)64;
            newPRT.Comments = "Te";
            newPRT.Status = 0;
            newPRT.CreatedDate = DateTime.Now;
            newPRT.UpdatedDate = DateTime.Now;
            //Variant Type properties

            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            // Created and updated users both come from index 0 of GetAll(1) on separate
            // UserManager instances.
            newPRT.CreatedUser = UserManagerCreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newPRT.UpdatedUser = UserManagerUpdatedUser.GetAll(1)[0];
            newPRT.Version = null;

            //parent (master) reference properties

            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            // Entity is the first BA entity row; an empty result makes the [0] index throw.
            newPRT.Entity = EntityManagerEntity.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderTypeManager OrderTypeManagerReturnOrderType = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderTypeManager();
            // ReturnOrderType comes from the SD module's OrderTypeManager, so this fixture also
            // needs a stored order type.
            newPRT.ReturnOrderType = OrderTypeManagerReturnOrderType.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerSellerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            // SellerEntity repeats the Entity lookup on a new EntityManager.
            newPRT.SellerEntity = EntityManagerSellerEntity.GetAll(1)[0];

            return newPRT;
        }

        /// <summary>
        /// Gets the first PRT
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT GetFirstPRT()
        {
            // Update and Delete act on this first stored PRT, not on one CreateNewPRT builds.
            IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT> pRTList = manager.GetAll(1);

            if (pRTList.Count == 0)
            {
                // Assert.Fail throws, stopping before the indexer on an empty list; inside a test
                // it is caught and reported again by the catch block.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return pRTList[0];
        }


        ///<summary>
        ///Test create
        ///</summary>
        [Test]
        public void Create()
        {
            // The test passes on any non-null id from Save; the new PRT is left stored.
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT newPRT = CreateNewPRT();
                //act
                object id = manager.Save(newPRT);
                //assert
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Read
        ///</summary>
        [Test]
        public void Read()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT createdPRT = CreateNewPRT();
                // The reload uses createdPRT.Id, so Save must set the Id on the object; AreEqual
                // then relies on PRT's equality.
                manager.Save(createdPRT);
                //act
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT readPRT = manager.GetById(createdPRT.Id);
                //assert
                Assert.AreEqual(createdPRT, readPRT);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Update
        ///</summary>
        [Test]
        public void Update()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT originalPRT = GetFirstPRT();
                // The new UpdatedDate must round-trip exactly, because AreEqual on DateTime allows
                // no tolerance.
                originalPRT.UpdatedDate = DateTime.Now;
                //act
                manager.Update(originalPRT);
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT checkPRT = manager.GetById(originalPRT.Id);
                //assert
                Assert.AreEqual(originalPRT.UpdatedDate, checkPRT.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Delete
        ///</summary>
        [Test]
        public void Delete()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT pRT = GetFirstPRT();
                //act
                manager.Delete(pRT);
                // Reads the Id before overwriting the variable; a null from GetById is the sign
                // the row was removed.
                pRT = manager.GetById(pRT.Id);
                //assert
                Assert.IsNull(pRT);
            }
            catch (Exception ex)
            {
                // Wraps any exception, including assertion failures, into one failure with the
                // exception's ToString.
                Assert.Fail(ex.ToString());
            }
        }
    }
}
