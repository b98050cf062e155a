/*
 * Tests InspectionSolutionDetailManager against the database with create, read, update and delete
 * tests. The new record is built with an object initializer from three literal values and no
 * lookups, so Create and Read need no existing related rows from the test's side. Update and
 * Delete still rely on GetFirstInspectionSolutionDetail finding a stored row, and every test
 * reports any exception, assertion failures included, through Assert.Fail.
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
    /// This is a test class for InspectionSolutionDetailTests and is intended
    /// to contain all InspectionSolutionDetailTests Unit Tests
    /// </summary>
    [TestFixture]
    public class InspectionSolutionDetailTests : UNuitTestBase
    {
        /// <summary>
        /// Shared manager for every test in the fixture.
        /// </summary>
        protected InspectionSolutionDetailManager manager;
        
        public InspectionSolutionDetailTests()
        {
            manager = new InspectionSolutionDetailManager();
        }

        protected InspectionSolutionDetail CreateNewInspectionSolutionDetail()
        {
            // InspectionSolutionID and StdTaskID are literals rather than fetched rows, so nothing
            // in this test checks them against stored data.
            return new InspectionSolutionDetail{InspectionSolutionID = 86, StdTaskID = 17, SortNo = 35};
        }

        protected InspectionSolutionDetail GetFirstInspectionSolutionDetail()
        {
            // Update and Delete depend on this existing row, not on one created here.
            IList<InspectionSolutionDetail> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new InspectionSolutionDetail in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                InspectionSolutionDetail inspectionSolutionDetail = CreateNewInspectionSolutionDetail();
                object val = manager.Save(inspectionSolutionDetail);
                // Only a non-null return from Save is asserted.
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created InspectionSolutionDetail.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InspectionSolutionDetail inspectionSolutionDetail = CreateNewInspectionSolutionDetail();
                // The Id for GetById is read after Save, so Save must set it on the object.
                manager.Save(inspectionSolutionDetail);
                InspectionSolutionDetail result = manager.GetById(inspectionSolutionDetail.Id);
                // Relies on InspectionSolutionDetail's Equals for the comparison.
                Assert.AreEqual(inspectionSolutionDetail, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update SortNo of a first InspectionSolutionDetail in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                InspectionSolutionDetail inspectionSolutionDetail = GetFirstInspectionSolutionDetail();
                // 32 differs from the 35 that CreateNewInspectionSolutionDetail uses, but the
                // first stored row may already hold 32, and then the check passes without any
                // change.
                inspectionSolutionDetail.SortNo = 32;
                manager.Update(inspectionSolutionDetail);
                InspectionSolutionDetail result = manager.GetById(inspectionSolutionDetail.Id);
                Assert.AreEqual(inspectionSolutionDetail.SortNo, result.SortNo);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first InspectionSolutionDetail in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InspectionSolutionDetail inspectionSolutionDetail = GetFirstInspectionSolutionDetail();
                // Removes the first stored detail for real, so the next run sees a different first
                // row.
                manager.Delete(inspectionSolutionDetail);
                inspectionSolutionDetail = manager.GetById(inspectionSolutionDetail.Id);
                // Needs GetById to return null once the row is deleted.
                Assert.IsNull(inspectionSolutionDetail);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

    }
}
