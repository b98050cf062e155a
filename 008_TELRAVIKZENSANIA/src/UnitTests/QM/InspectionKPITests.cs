/*
 * Tests InspectionKPIManager against the database. Create and Read save a KPI built by
 * CreateNewInspectionKPI, Update rewrites UpdatedDate on the first stored KPI, and Delete removes
 * that KPI. The builder mixes literal IDs and text with user, Inspection and InspectionDetail
 * references. Each reference is taken from element 0 of its manager's GetAll(1), so those tables
 * must hold rows first. One manager, made in the constructor, serves all tests, and any exception
 * in a test, assertion failures included, is reported through Assert.Fail.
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
    /// This is a test class for InspectionKPITests and is intended
    /// to contain all InspectionKPITests Unit Tests
    /// </summary>
    [TestFixture]
    public class InspectionKPITests : UNuitTestBase
    {
        /// <summary>
        /// Used for the KPI under test; the related lookups build their own managers.
        /// </summary>
        protected InspectionKPIManager manager;
        
        public InspectionKPITests()
        {
            manager = new InspectionKPIManager();
        }

        protected InspectionKPI CreateNewInspectionKPI()
        {
            InspectionKPI inspectionKPI = new InspectionKPI();
            // StdTaskID and KPIID are fixed literals and are not checked against the
            // InspectionDetail chosen below.
            inspectionKPI.StdTaskID = 74;
            inspectionKPI.KPIID = 21;
            inspectionKPI.KPIName = "Test Test Test Test Te";
            inspectionKPI.TargetValue = "Test Test Test Test Test Te";
            inspectionKPI.ActualValue = "Test Tes";
            inspectionKPI.Comments = "Test Test T";
            // Both user references take element 0 of UserManager.GetAll(1), so a stored user is
            // required.
            UserManager UserManager_UpdatedUserManager = new UserManager();
            inspectionKPI.UpdatedUser = UserManager_UpdatedUserManager.GetAll(1)[0];
            UserManager UserManager_CreatedUserManager = new UserManager();
            inspectionKPI.CreatedUser = UserManager_CreatedUserManager.GetAll(1)[0];
            // CreatedDate and UpdatedDate are separate DateTime.Now reads and may differ by a few
            // ticks.
            inspectionKPI.CreatedDate = DateTime.Now;
            inspectionKPI.UpdatedDate = DateTime.Now;
            inspectionKPI.Version = null;
            // Inspection and InspectionDetail are picked independently, each as element 0 of its
            // own GetAll(1), so nothing here ensures the chosen detail belongs to the chosen
            // inspection.
            InspectionManager InspectionManager_InspectionManager = new InspectionManager();
            inspectionKPI.Inspection = InspectionManager_InspectionManager.GetAll(1)[0];
            InspectionDetailManager InspectionDetailManager_InspectionDetailManager = new InspectionDetailManager();
            inspectionKPI.InspectionDetail = InspectionDetailManager_InspectionDetailManager.GetAll(1)[0];
            return inspectionKPI;
        }

        protected InspectionKPI GetFirstInspectionKPI()
        {
            // Update and Delete act on this stored KPI rather than one made by the fixture.
            IList<InspectionKPI> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new InspectionKPI in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                InspectionKPI inspectionKPI = CreateNewInspectionKPI();
                object val = manager.Save(inspectionKPI);
                // Passing needs only a non-null return from Save.
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created InspectionKPI.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InspectionKPI inspectionKPI = CreateNewInspectionKPI();
                // GetById uses the Id found on the object after Save, so Save must set it.
                manager.Save(inspectionKPI);
                InspectionKPI result = manager.GetById(inspectionKPI.Id);
                // Uses InspectionKPI's Equals for the comparison of saved and fetched objects.
                Assert.AreEqual(inspectionKPI, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update UpdatedDate of a first InspectionKPI in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                InspectionKPI inspectionKPI = GetFirstInspectionKPI();
                // A new timestamp is written so the read-back shows the update; the exact
                // comparison needs it to round-trip unchanged.
                inspectionKPI.UpdatedDate = DateTime.Now;
                manager.Update(inspectionKPI);
                InspectionKPI result = manager.GetById(inspectionKPI.Id);
                Assert.AreEqual(inspectionKPI.UpdatedDate, result.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first InspectionKPI in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InspectionKPI inspectionKPI = GetFirstInspectionKPI();
                // Deletes a real stored KPI, so the first row differs on the next run.
                manager.Delete(inspectionKPI);
                inspectionKPI = manager.GetById(inspectionKPI.Id);
                // Passes only if GetById returns null for the removed Id.
                Assert.IsNull(inspectionKPI);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

    }
}
