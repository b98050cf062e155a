/*
 * Checks create, read, update and delete for InspectionSolution against the stored tables, all
 * through one InspectionSolutionManager built in the constructor. CreateNewInspectionSolution
 * builds unsaved entities for Create and Read. Update and Delete work on the first row
 * GetFirstInspectionSolution fetches, so Delete changes which row later tests see.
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
    public class InspectionSolutionTests : UNuitTestBase
    {
        /// <summary>
        /// Shared by every test and helper in this fixture.
        /// </summary>
        protected InspectionSolutionManager manager;

        public InspectionSolutionTests()
        {
            manager = new InspectionSolutionManager();
        }

        /// <summary>
        /// Fills fixed values and takes UpdatedUser, CreatedUser and BGEntity from the first
        /// element other managers return. The count is not checked, so an empty referenced table
        /// throws at [0] and the calling test's catch reports it.
        /// </summary>
        protected InspectionSolution CreateNewInspectionSolution()
        {
            InspectionSolution entity = new InspectionSolution();
            entity.InspectionSolutionCode = "Test Test Tes";
            entity.InspectionSolutionName = "Test Test Test Test Test";
            entity.InspectionSolutionDesc = "Test Test Test Test Test Test Test Test Test Test Test Test";
            entity.DeptID = 98;
            entity.Status = 0;
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            EntityManager tempBGEntity_EntityManager = new EntityManager();
            entity.BGEntity = tempBGEntity_EntityManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// Assert.Fail throws, so list[0] is never reached on an empty list; the test's catch then
        /// reports that assertion again via ex.ToString().
        /// </summary>
        protected InspectionSolution GetFirstInspectionSolution()
        {
            IList<InspectionSolution> list = manager.GetAll(1);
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
                InspectionSolution entity = CreateNewInspectionSolution();
                // Passes for any non-null value Save returns.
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
                InspectionSolution entity = CreateNewInspectionSolution();
                manager.Save(entity);
                // Reads back by entity.Id rather than by Save's return value, so it relies on Save
                // setting Id on the passed object. AreEqual then uses the entity type's own
                // equality.
                InspectionSolution entityFromDB = manager.GetById(entity.Id);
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
                InspectionSolution entity = GetFirstInspectionSolution();
                // Only UpdatedDate is changed, and only it is compared after the Update and
                // GetById round trip.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                InspectionSolution entityFromDB = manager.GetById(entity.Id);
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
                InspectionSolution entity = GetFirstInspectionSolution();
                manager.Delete(entity);
                // Expects GetById to return null once the row has been deleted.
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
