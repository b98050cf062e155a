/*
 * Runs create, read, update and delete tests against EntityCatalog rows through an
 * EntityCatalogManager that all tests in the fixture share. New objects carry fixed numeric ids
 * and no references fetched from other managers. Update and Delete work on the first row
 * GetFirstEntityCatalog returns, so they need a non-empty table. Exceptions are caught and
 * reported through Assert.Fail with their text.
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
    public class EntityCatalogTests : UNuitTestBase
    {
        protected EntityCatalogManager manager;
        public EntityCatalogTests()
        {
            manager = new EntityCatalogManager();
        }

        /// <summary>
        /// CatalogGroupID 26 and EntityID 41 are set directly as numbers. Building the object reads
        /// no other table, though Save may still need those values to exist.
        /// </summary>
        protected EntityCatalog CreateNewEntityCatalog()
        {
            return new EntityCatalog
            {
                CatalogGroupID = 26,
                EntityID = 41,
                Version = null
            };
        }

        /// <summary>
        /// Fails the test through Assert.Fail when GetAll(1) returns no rows. Otherwise it hands
        /// back the first row.
        /// </summary>
        protected EntityCatalog GetFirstEntityCatalog()
        {
            IList<EntityCatalog> Objects = manager.GetAll(1);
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
                EntityCatalog obj = CreateNewEntityCatalog();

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
                EntityCatalog obj = CreateNewEntityCatalog();

                manager.Save(obj);

                EntityCatalog objRead = manager.GetById(obj.Id);

                // Compares through EntityCatalog's Equals the object saved above with the one
                // fetched by its Id.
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
                EntityCatalog obj = GetFirstEntityCatalog();

                //Update The Fields
                obj.EntityID = 84;

                // Writes EntityID 84 to the first row. The read-back must show 84 for the
                // assertion to pass.
                manager.Update(obj);

                EntityCatalog objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj.EntityID, objRead.EntityID);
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
                EntityCatalog obj = GetFirstEntityCatalog();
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
