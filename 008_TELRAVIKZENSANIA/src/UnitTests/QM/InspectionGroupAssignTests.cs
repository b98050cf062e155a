/*
 * Tests InspectionGroupAssignManager with four database tests. Create and Read save a record from
 * CreateNewInspectionGroupAssign, and Update and Delete act on the first stored record. The new
 * record sets only a group code, comments, Version and an InspectionSolution reference taken from
 * element 0 of InspectionSolutionManager.GetAll(1); it sets no users or dates. Update checks
 * Comments rather than a timestamp. Each test reports any exception, assertion failures included,
 * through Assert.Fail.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.QM
{
    /// <summary>
    /// This is a test class for InspectionGroupAssignTests and is intended
    /// to contain all InspectionGroupAssignTests Unit Tests
    /// </summary>
    [TestFixture]
    public class InspectionGroupAssignTests : UNuitTestBase
    {
        /// <summary>
        /// One manager shared by every test in the fixture.
        /// </summary>
        protected InspectionGroupAssignManager manager;
        
        public InspectionGroupAssignTests()
        {
            manager = new InspectionGroupAssignManager();
        }

        protected InspectionGroupAssign CreateNewInspectionGroupAssign()
        {
            InspectionGroupAssign inspectionGroupAssign = new InspectionGroupAssign();
            // InspectionGroupCode is a fixed literal, not looked up.
            inspectionGroupAssign.InspectionGroupCode = 0;
            inspectionGroupAssign.Comments = "Test Test Test Test Test Test Test Test Test ";
            inspectionGroupAssign.Version = null;
            // Needs at least one stored InspectionSolution row; with none, element 0 does not
            // exist and building fails before Save.
            InspectionSolutionManager InspectionSolutionManager_InspectionSolutionManager = new InspectionSolutionManager();
            inspectionGroupAssign.InspectionSolution = InspectionSolutionManager_InspectionSolutionManager.GetAll(1)[0];
            return inspectionGroupAssign;
        }

        protected InspectionGroupAssign GetFirstInspectionGroupAssign()
        {
            // Update and Delete work on this existing row, not on one created by this fixture.
            IList<InspectionGroupAssign> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new InspectionGroupAssign in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                InspectionGroupAssign inspectionGroupAssign = CreateNewInspectionGroupAssign();
                // Create asserts only that Save returned something non-null.
                object val = manager.Save(inspectionGroupAssign);
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                // NUnit assertion failures are exceptions and land here as well, reported with
                // their full text.
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created InspectionGroupAssign.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InspectionGroupAssign inspectionGroupAssign = CreateNewInspectionGroupAssign();
                // GetById below uses the Id that Save leaves on the object.
                manager.Save(inspectionGroupAssign);
                InspectionGroupAssign result = manager.GetById(inspectionGroupAssign.Id);
                // Relies on InspectionGroupAssign's Equals to compare the saved and fetched
                // objects.
                Assert.AreEqual(inspectionGroupAssign, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update Comments of a first InspectionGroupAssign in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                InspectionGroupAssign inspectionGroupAssign = GetFirstInspectionGroupAssign();
                // The new text differs from the longer Comments value
                // CreateNewInspectionGroupAssign uses, but the first stored row may already hold
                // it, and then the read-back passes without showing a change.
                inspectionGroupAssign.Comments = "Test";
                manager.Update(inspectionGroupAssign);
                InspectionGroupAssign result = manager.GetById(inspectionGroupAssign.Id);
                Assert.AreEqual(inspectionGroupAssign.Comments, result.Comments);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first InspectionGroupAssign in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InspectionGroupAssign inspectionGroupAssign = GetFirstInspectionGroupAssign();
                // Deletes the first stored record for real, so later runs see a different first
                // row.
                manager.Delete(inspectionGroupAssign);
                inspectionGroupAssign = manager.GetById(inspectionGroupAssign.Id);
                // Needs GetById to return null once the row is gone.
                Assert.IsNull(inspectionGroupAssign);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

    }
}
