/*
 * Runs round-trip tests for Inspection through an InspectionManager that is created once in the
 * constructor and used by every test. Create and Read save new entities built by
 * CreateNewInspection. Update and Delete act on the first existing row from GetFirstInspection,
 * and Delete removes that row, so what Update touches depends on test order and existing data.
 */
using System;
using System.Collections;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.QM
{
    [TestFixture]
    public class InspectionTests : UNuitTestBase
    {
        protected InspectionManager manager;

        public InspectionTests()
        {
            manager = new InspectionManager();
        }

        /// <summary>
        /// Sets fixed scalar values, then fills five references from the first element of GetAll(1)
        /// on separate managers: two users, Entity, Item and InspectionSolution. Each of those
        /// tables needs at least one row; an empty one throws at the [0] indexer, and the test's
        /// catch turns that into a failure.
        /// </summary>
        protected Inspection CreateNewInspection()
        {
            Inspection entity = new Inspection();
            entity.InspectionType = 0;
            entity.InspectionMethod = 0;
            entity.InspectionCode = "Test Test";
            entity.DocumentDate = DateTime.Now;
            entity.StartDate = DateTime.Now;
            entity.EndDate = DateTime.Now;
            entity.RelatedDocType = 0;
            entity.RelatedDocCode = "Test Test Test ";
            entity.RelatedDocID = 63;
            entity.RelatedDocDetailID = 77;
            entity.DeptID = 97;
            entity.EmpID = 9;
            entity.Comments = "Test Test Test Test Test Test Te";
            entity.UMCode = "Te";
            entity.LotNo = "Test";
            entity.InspectionQty = 51;
            entity.Status = 0;
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            EntityManager tempEntity_EntityManager = new EntityManager();
            entity.Entity = tempEntity_EntityManager.GetAll(1)[0];
            ItemManager tempItem_ItemManager = new ItemManager();
            entity.Item = tempItem_ItemManager.GetAll(1)[0];
            // Uses the same GetAll(1)[0] lookup as the InspectionSolution tests, so that table
            // must be populated as well.
            InspectionSolutionManager tempInspectionSolution_InspectionSolutionManager = new InspectionSolutionManager();
            entity.InspectionSolution = tempInspectionSolution_InspectionSolutionManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// When the list is empty, Assert.Fail throws before list[0] is reached; the calling test
        /// catches that and fails again with its full text.
        /// </summary>
        protected Inspection GetFirstInspection()
        {
            IList<Inspection> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Inspection entity = CreateNewInspection();
                // The test only asserts that Save returned something non-null.
                object id = manager.Save(entity);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                Inspection entity = CreateNewInspection();
                manager.Save(entity);
                // Looks the row up by entity.Id, which depends on Save having assigned Id to this
                // object; equality is whatever Inspection defines.
                Inspection entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity, entityFromDB);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                Inspection entity = GetFirstInspection();
                // The new timestamp is the one value compared after Update and GetById.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                Inspection entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity.UpdatedDate, entityFromDB.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                Inspection entity = GetFirstInspection();
                // Deletes an existing row; the following GetById must return null for the test to
                // pass.
                manager.Delete(entity);
                entity = manager.GetById(entity.Id);
                Assert.IsNull(entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
