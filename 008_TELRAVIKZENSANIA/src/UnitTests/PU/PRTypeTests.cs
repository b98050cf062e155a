/*
 * Tests create, read, update and delete of PRType records through PRTypeManager, plus a helper
 * method that calls the manager's search and lookup methods. CreateNewPRType sets a code, a name,
 * a description and zero status, and takes the users and the business-group entity from the first
 * stored rows. Create and Read save that new type; Update and Delete act on the first existing
 * one. Each test turns any caught exception into Assert.Fail with the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using System.Linq.Expressions;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
	[TestFixture]
	public class PRTypeTests : UNuitTestBase
	{
        /// <summary>
        /// Assigned in the constructor, so test() must not run before an instance has been built.
        /// </summary>
        protected PRTypeManager manager;
        

        /// <summary>
        /// Calls Search, GetByBGID and GetById in turn and keeps none of their results.
        /// </summary>
        public void test()
        {
            // Search receives null criteria and default paging, and the lambda maps each PRType
            // into a PRTypeDTO carrying only its code and name.
            manager.Search<PRTypeDTO>(null, PagingOptions.Default, p => new PRTypeDTO { PRTypeCode = p.PRTypeCode, PRTypeName = p.PRTypeName });
     
             manager.GetByBGID(10000);
            manager.GetById(1);
      
        }

        public PRTypeTests()
        {
            manager = new PRTypeManager();
        }
        
        /// <summary>
        /// Builds an unsaved PRType; its only non-user reference is BGEntity, taken from the first
        /// row EntityManager lists.
        /// </summary>
        protected PRType CreateNewPRType()
        {
            PRType newEntity = new PRType();
				    
				
				    newEntity.PRTypeCode = "Tes";
    				
   				
				    newEntity.PRTypeName = "Test Test ";
    				
   				
				    newEntity.PRTypeDesc = "Test Test Test Tes";
    				
   				
   				
				    newEntity.Status = 0;
    				
   				
				    newEntity.CreatedDate = DateTime.Now;
    				
   				
				    newEntity.UpdatedDate = DateTime.Now;
    				
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				newEntity.Version = null;
				EntityManager tempBGEntityManager = new EntityManager();
				newEntity.BGEntity = tempBGEntityManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// Stops the test with a setup message when the PRType table is empty.
        /// </summary>
        protected PRType GetFirstPRType()
        {
            IList<PRType> entities = manager.GetAll(1);

            if (entities.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return entities[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                PRType entity = CreateNewPRType();
                // Accepts any non-null value returned by Save.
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
                PRType entity1 = CreateNewPRType();
                manager.Save(entity1);
                // Reloads by the Id set during Save and compares using PRType's equality.
                PRType entity2 = manager.GetById(entity1.Id);
                Assert.AreEqual(entity1, entity2);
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
                PRType entity1 = GetFirstPRType();
                // Only UpdatedDate is written, and only UpdatedDate is checked after the reload.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                PRType entity2 = manager.GetById(entity1.Id);
                Assert.AreEqual(entity1.UpdatedDate, entity2.UpdatedDate);
            }
            catch(Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                PRType entity = GetFirstPRType();
                // Removes the first stored PRType; later runs then work on the next row, until
                // none are left.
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
