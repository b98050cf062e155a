/*
 * Tests InspectionDetailManager against stored data. Create and Read save a new detail built by
 * CreateNewInspectionDetail, while Update and Delete work on the first detail that
 * GetFirstInspectionDetail finds. The new detail carries literal text and current-time dates. It
 * also copies user, StdTask and Inspection references from the first row each related manager
 * returns, so those tables must not be empty. All tests use the one manager created in the
 * constructor, and each sends any exception, NUnit assertion failures included, to Assert.Fail
 * with the exception text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.QM
{
    /// <summary>
    /// This is a test class for InspectionDetailTests and is intended
    /// to contain all InspectionDetailTests Unit Tests
    /// </summary>
    [TestFixture]
    public class InspectionDetailTests : UNuitTestBase
    {
        /// <summary>
        /// Shared by all tests for saving, fetching, updating and deleting InspectionDetail rows.
        /// </summary>
        protected InspectionDetailManager manager;
        
        public InspectionDetailTests()
        {
            manager = new InspectionDetailManager();
        }

        protected InspectionDetail CreateNewInspectionDetail()
        {
            InspectionDetail inspectionDetail = new InspectionDetail();
            inspectionDetail.TaskName = "Test Test Test Tes";
            inspectionDetail.TaskDesc = "Test";
            // StartDate and EndDate come from two separate DateTime.Now reads and may differ by a
            // few ticks.
            inspectionDetail.StartDate = DateTime.Now;
            inspectionDetail.EndDate = DateTime.Now;
            inspectionDetail.Comments = "Test Test T";
            // Both user references take element 0 of UserManager.GetAll(1) and so need a stored
            // user.
            UserManager UserManager_UpdatedUserManager = new UserManager();
            inspectionDetail.UpdatedUser = UserManager_UpdatedUserManager.GetAll(1)[0];
            UserManager UserManager_CreatedUserManager = new UserManager();
            inspectionDetail.CreatedUser = UserManager_CreatedUserManager.GetAll(1)[0];
            inspectionDetail.CreatedDate = DateTime.Now;
            inspectionDetail.UpdatedDate = DateTime.Now;
            inspectionDetail.Version = null;
            // StdTask and Inspection are taken from existing rows in the same way; an empty table
            // leaves no element 0, and building fails inside the test's try.
            StdTaskManager StdTaskManager_StdTaskManager = new StdTaskManager();
            inspectionDetail.StdTask = StdTaskManager_StdTaskManager.GetAll(1)[0];
            InspectionManager InspectionManager_InspectionManager = new InspectionManager();
            inspectionDetail.Inspection = InspectionManager_InspectionManager.GetAll(1)[0];
            return inspectionDetail;
        }

        protected InspectionDetail GetFirstInspectionDetail()
        {
            // Update and Delete use this stored row rather than one the fixture created.
            IList<InspectionDetail> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new InspectionDetail in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                InspectionDetail inspectionDetail = CreateNewInspectionDetail();
                // Only a non-null result from Save is required.
                object val = manager.Save(inspectionDetail);
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created InspectionDetail.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InspectionDetail inspectionDetail = CreateNewInspectionDetail();
                // The Id looked up next comes from the object after Save, so Save must assign it.
                manager.Save(inspectionDetail);
                InspectionDetail result = manager.GetById(inspectionDetail.Id);
                // Depends on InspectionDetail's Equals when comparing the saved object with the
                // fetched one.
                Assert.AreEqual(inspectionDetail, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update UpdatedDate of a first InspectionDetail in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                InspectionDetail inspectionDetail = GetFirstInspectionDetail();
                // A fresh timestamp makes the change visible on read-back; the exact equality
                // needs the stored value to round-trip unchanged.
                inspectionDetail.UpdatedDate = DateTime.Now;
                manager.Update(inspectionDetail);
                InspectionDetail result = manager.GetById(inspectionDetail.Id);
                Assert.AreEqual(inspectionDetail.UpdatedDate, result.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first InspectionDetail in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InspectionDetail inspectionDetail = GetFirstInspectionDetail();
                // Removes the first stored detail for real; CreateNewInspectionKPI also takes the
                // first detail, so the row it picks can change after this runs.
                manager.Delete(inspectionDetail);
                inspectionDetail = manager.GetById(inspectionDetail.Id);
                // Passes only when GetById returns null for the removed Id.
                Assert.IsNull(inspectionDetail);
            }
            catch (Exception ex)
            {
                // Also catches assertion failures and reports them again with their full text.
                Assert.Fail(ex.ToString());
            }
        }

    }
}
