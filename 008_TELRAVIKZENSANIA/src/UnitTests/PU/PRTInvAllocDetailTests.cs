/*
 * Tests PRTInvAllocDetail persistence through PRTInvAllocDetailManager with one shared manager and
 * the same create, read, update and delete pattern as the other PU fixtures.
 * CreateNewPRTInvAllocDetail sets item, storage, summary, location and quantity fields as fixed
 * literals. It then attaches the first user, the first PRT and the first PRT detail read through
 * their managers. Create and Read persist a new allocation, and Read reloads it by Id. Update and
 * Delete act on the first stored allocation and verify through GetById.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// Summary description for PRTInvAllocDetailTests
    /// </summary>
    [TestFixture]
    public class PRTInvAllocDetailTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and reused by each test the fixture instance runs.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTInvAllocDetailManager manager;

        /// <summary>
        /// Constructor
        /// </summary>
        public PRTInvAllocDetailTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTInvAllocDetailManager();
        }

        /// <summary>
        /// Creates a new PRTInvAllocDetail
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail CreateNewPRTInvAllocDetail()
        {
            // Nothing is persisted here; the object stays unsaved until Save is called on it.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail newPRTInvAllocDetail = new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail();
            //primitive properties
            newPRTInvAllocDetail.StdItemID = 69;
            // ItemID, StdItemID, StorageAreaID and InvSummaryID are fixed numbers and are not
            // looked up, unlike PRT and PRTDetail below.
            newPRTInvAllocDetail.ItemID = 42;
            newPRTInvAllocDetail.StorageAreaID = 46;
            newPRTInvAllocDetail.InvSummaryID = 35;
            // LocationCode, LotNo and UMCode are literal strings of differing lengths; none is
            // read from another table.
            newPRTInvAllocDetail.LocationCode = "Test Tes";
            newPRTInvAllocDetail.LotNo = "Test Test Test";
            newPRTInvAllocDetail.UMCode = "Te";
            // QtyAlloc 64, QtyPicked 90 and BaseQtyAlloc 61 are set independently; this code
            // applies no rule between them.
            newPRTInvAllocDetail.QtyAlloc = 64;
            newPRTInvAllocDetail.QtyPicked = 90;
            newPRTInvAllocDetail.BaseQtyAlloc = 61;
            // Two separate DateTime.Now reads, so CreatedDate and UpdatedDate may differ by a few
            // ticks.
            newPRTInvAllocDetail.CreatedDate = DateTime.Now;
            newPRTInvAllocDetail.UpdatedDate = DateTime.Now;
            //Variant Type properties

            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            // Both user references come from index 0 of GetAll(1), which throws if the user table
            // returns no rows.
            newPRTInvAllocDetail.CreatedUser = UserManagerCreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newPRTInvAllocDetail.UpdatedUser = UserManagerUpdatedUser.GetAll(1)[0];
            newPRTInvAllocDetail.Version = null;

            //parent (master) reference properties

            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager PRTManagerPRT = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager();
            // PRT and PRTDetail are each fetched on their own from a fresh manager, so this
            // fixture needs stored rows in both tables.
            newPRTInvAllocDetail.PRT = PRTManagerPRT.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager PRTDetailManagerPRTDetail = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager();
            // PRTDetailTests.Delete removes stored PRTDetail rows, so that table must still hold
            // at least one when this runs.
            newPRTInvAllocDetail.PRTDetail = PRTDetailManagerPRTDetail.GetAll(1)[0];

            return newPRTInvAllocDetail;
        }

        /// <summary>
        /// Gets the first PRTInvAllocDetail
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail GetFirstPRTInvAllocDetail()
        {
            // Gives Update and Delete an already stored allocation to work on.
            IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail> pRTInvAllocDetailList = manager.GetAll(1);

            if (pRTInvAllocDetailList.Count == 0)
            {
                // Assert.Fail throws, so an empty list never reaches the indexer; inside a test's
                // try block this failure is caught and re-raised by the catch.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return pRTInvAllocDetailList[0];
        }


        ///<summary>
        ///Test create
        ///</summary>
        [Test]
        public void Create()
        {
            // Passes once Save returns a non-null id; the saved allocation remains afterwards.
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail newPRTInvAllocDetail = CreateNewPRTInvAllocDetail();
                //act
                object id = manager.Save(newPRTInvAllocDetail);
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
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail createdPRTInvAllocDetail = CreateNewPRTInvAllocDetail();
                // The reload uses the Id held by the object after Save, not Save's return value.
                manager.Save(createdPRTInvAllocDetail);
                //act
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail readPRTInvAllocDetail = manager.GetById(createdPRTInvAllocDetail.Id);
                //assert
                Assert.AreEqual(createdPRTInvAllocDetail, readPRTInvAllocDetail);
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
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail originalPRTInvAllocDetail = GetFirstPRTInvAllocDetail();
                // Setting UpdatedDate to now gives Update a changed field; the later AreEqual
                // demands an exact DateTime match.
                originalPRTInvAllocDetail.UpdatedDate = DateTime.Now;
                //act
                manager.Update(originalPRTInvAllocDetail);
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail checkPRTInvAllocDetail = manager.GetById(originalPRTInvAllocDetail.Id);
                //assert
                Assert.AreEqual(originalPRTInvAllocDetail.UpdatedDate, checkPRTInvAllocDetail.UpdatedDate);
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
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTInvAllocDetail pRTInvAllocDetail = GetFirstPRTInvAllocDetail();
                //act
                manager.Delete(pRTInvAllocDetail);
                // gR-style reload: the Id is taken before reassignment, and the test passes only
                // when GetById returns null.
                pRTInvAllocDetail = manager.GetById(pRTInvAllocDetail.Id);
                //assert
                Assert.IsNull(pRTInvAllocDetail);
            }
            catch (Exception ex)
            {
                // Reports every exception, assertion failures included, as a single failure with
                // the exception's full text.
                Assert.Fail(ex.ToString());
            }
        }
    }
}
