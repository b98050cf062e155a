/*
 * Runs create, read, update and delete tests against Entity rows through an EntityManager that all
 * tests in the fixture share. Building a new Entity also reads the first User and the first
 * Entity, so an entity row must already exist before one can be created. Update and Delete act on
 * the first stored entity. Every test catches any exception and reports it through Assert.Fail
 * with its text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class EntityTests : UNuitTestBase
    {
        protected EntityManager manager;
        public EntityTests()
        {
            // NUnit builds one fixture instance and runs every test on it by default, so this
            // manager serves all four tests.
            manager = new EntityManager();
        }

        /// <summary>
        /// ParentEntity, BGEntity, OwnerEntity and LegalEntity each come from a separate
        /// GetAll(1)[0] call on a new EntityManager. When the first row is the same on each call,
        /// all four point at it. An empty entity table makes the index throw before Save.
        /// </summary>
        protected Entity CreateNewEntity()
        {
            return new Entity
            {
                EntityCode = "Test Test Te",
                EntityType = 0,
                PCCode = 73,
                ShortName = "Tes",
                EntityName = "Test Test Test Test Test T",
                Description = "Test Test ",
                CountryCode = "T",
                RegionCode = "Test Te",
                CityCode = "Test T",
                CurrencyCode = "Te",
                Grade = 87,
                IsBottom = true,
                Status = 0,
                SolutionType = 0,
                InitFlag = "Test Te",
                LevelCode = "Test Test ",
                CreatedUser = (new UserManager()).GetAll(1)[0],
                UpdatedUser = (new UserManager()).GetAll(1)[0],
                CreatedDate = DateTime.Now,
                UpdatedDate = DateTime.Now,
                Version = null,
                ParentEntity = (new EntityManager()).GetAll(1)[0],
                BGEntity = (new EntityManager()).GetAll(1)[0],
                OwnerEntity = (new EntityManager()).GetAll(1)[0],
                LegalEntity = (new EntityManager()).GetAll(1)[0]
            };
        }

        /// <summary>
        /// Returns the first entity and ends the test early through Assert.Fail when none exist.
        /// </summary>
        protected Entity GetFirstEntity()
        {
            IList<Entity> Objects = manager.GetAll(1);
            if (Objects.Count == 0)
            {
                 Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return Objects[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Entity obj = CreateNewEntity();

                object objID = manager.Save(obj);
                Assert.IsNotNull(objID);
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
                Entity obj = CreateNewEntity();

                manager.Save(obj);

                Entity objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj, objRead);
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
                Entity obj = GetFirstEntity();

                //Update The Fields
                obj.UpdatedDate = DateTime.Now;

                manager.Update(obj);

                Entity objRead = manager.GetById(obj.Id);

                // Holds only if the stored UpdatedDate comes back equal to the DateTime.Now
                // assigned before Update.
                Assert.AreEqual(obj.UpdatedDate, objRead.UpdatedDate);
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
                Entity obj = GetFirstEntity();
                // Deletes the first entity. If it was the only row, later calls to CreateNewEntity
                // and GetFirstEntity in the same database have no first row to use.
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
