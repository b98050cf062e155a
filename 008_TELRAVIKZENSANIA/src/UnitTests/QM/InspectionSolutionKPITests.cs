/*
 * Tests InspectionSolutionKPIManager against the database. Create and Read save a KPI built from
 * literal IDs, a sort number and a TargetValue, Update rewrites TargetValue on the first stored
 * row, and Delete removes that row. The builder does no lookups, so only Update and Delete depend
 * on existing data, through GetFirstInspectionSolutionKPI. All tests share the manager made in the
 * constructor and report any exception, assertion failures included, through Assert.Fail.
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
    /// This is a test class for InspectionSolutionKPITests and is intended
    /// to contain all InspectionSolutionKPITests Unit Tests
    /// </summary>
    [TestFixture]
    public class InspectionSolutionKPITests : UNuitTestBase
    {
        /// <summary>
        /// Shared by all four tests in the fixture.
        /// </summary>
        protected InspectionSolutionKPIManager manager;
        
        public InspectionSolutionKPITests()
        {
            manager = new InspectionSolutionKPIManager();
        }

        protected InspectionSolutionKPI CreateNewInspectionSolutionKPI()
        {
            // All ID values are fixed literals; nothing here links them to stored
            // InspectionSolution or InspectionSolutionDetail rows.
            return new InspectionSolutionKPI{InspectionSolutionDetailID = 46, InspectionSolutionID = 28, SortNo = 49, KPIID = 35, TargetValue = "Test Test Test Test "};
        }

        protected InspectionSolutionKPI GetFirstInspectionSolutionKPI()
        {
            // Used by Update and Delete, which change an existing row rather than one created
            // here.
            IList<InspectionSolutionKPI> result = manager.GetAll(1);
            if (result.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return result[0];
        }

        /// <summary>
        /// Create new InspectionSolutionKPI in the database.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                InspectionSolutionKPI inspectionSolutionKPI = CreateNewInspectionSolutionKPI();
                object val = manager.Save(inspectionSolutionKPI);
                // Create requires only a non-null result from Save.
                Assert.IsNotNull(val);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Read by Id of a previously created InspectionSolutionKPI.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InspectionSolutionKPI inspectionSolutionKPI = CreateNewInspectionSolutionKPI();
                // GetById uses the Id left on the object by Save.
                manager.Save(inspectionSolutionKPI);
                InspectionSolutionKPI result = manager.GetById(inspectionSolutionKPI.Id);
                // The check rests on InspectionSolutionKPI's Equals.
                Assert.AreEqual(inspectionSolutionKPI, result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Update TargetValue of a first InspectionSolutionKPI in the list.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                InspectionSolutionKPI inspectionSolutionKPI = GetFirstInspectionSolutionKPI();
                // This text is shorter than the TargetValue the builder uses, yet the first stored
                // row may already hold it, and then the check passes without a change.
                inspectionSolutionKPI.TargetValue = "Test Test Test Test Tes";
                manager.Update(inspectionSolutionKPI);
                InspectionSolutionKPI result = manager.GetById(inspectionSolutionKPI.Id);
                Assert.AreEqual(inspectionSolutionKPI.TargetValue, result.TargetValue);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Delete first InspectionSolutionKPI in the list.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InspectionSolutionKPI inspectionSolutionKPI = GetFirstInspectionSolutionKPI();
                // Deletes a real stored row; the next run sees a different first row.
                manager.Delete(inspectionSolutionKPI);
                inspectionSolutionKPI = manager.GetById(inspectionSolutionKPI.Id);
                // Passes only when GetById returns null for the deleted Id.
                Assert.IsNull(inspectionSolutionKPI);
            }
            catch (Exception ex)
            {
                // NUnit assertion failures are exceptions, so they too are reported again here
                // with full text.
                Assert.Fail(ex.ToString());
            }
        }

    }
}
