/*
 * Covers create, read, update and delete for PR headers through PRManager. CreateNewPR sets codes,
 * dates and zero-valued enums, then fills users, four entity references, a department, an employee
 * and a PR type from the first rows their managers list, which brings in the HR managers as well.
 * Create and Read persist that new PR; Update and Delete act on the first stored PR. Every test
 * catches any exception and reports its full text through Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
	[TestFixture]
	public class PRTests : UNuitTestBase
	{
        /// <summary>
        /// Created once in the constructor and used by every test below.
        /// </summary>
        protected PRManager manager;

        public PRTests()
        {
            manager = new PRManager();
        }
        
        /// <summary>
        /// Returns an unsaved PR; each lookup below throws on an empty result, so every referenced
        /// table must hold at least one row.
        /// </summary>
        protected PR CreateNewPR()
        {
            PR newEntity = new PR();
				    
				
				    newEntity.PRCode = "Test Test Test Test Tes";
    				
   				
   				
				    newEntity.PurchaseMethod = 0;
    				
   				
				    newEntity.ReferenceNo = "Test Test Test Tes";
    				
   				
   				
				    newEntity.PRReasonType = 0;
    				
   				
				    newEntity.DocumentDate = DateTime.Now;
    				
   				
				    newEntity.RequestDate = DateTime.Now;
    				
   				
				    newEntity.Comments = "Test Test Test Test Test Test Tes";
    				
   				
   				
				    newEntity.Status = 0;
    				
				// Here the users are set before the dates, unlike the detail builders; the order
				// does not matter because these are plain property sets.
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				newEntity.CreatedDate = DateTime.Now;
				newEntity.UpdatedDate = DateTime.Now;
				newEntity.Version = null;
				// Each of the four entity roles uses its own EntityManager making the same
				// GetAll(1) call, so all four point at the row that call returns first.
				EntityManager tempBuyerEntityEntityManager = new EntityManager();
				newEntity.BuyerEntity = tempBuyerEntityEntityManager.GetAll(1)[0];
				EntityManager tempEntityEntityManager = new EntityManager();
				newEntity.Entity = tempEntityEntityManager.GetAll(1)[0];
				EntityManager tempPurchaseEntityEntityManager = new EntityManager();
				newEntity.PurchaseEntity = tempPurchaseEntityEntityManager.GetAll(1)[0];
				EntityManager tempShipToEntityEntityManager = new EntityManager();
				newEntity.ShipToEntity = tempShipToEntityEntityManager.GetAll(1)[0];
				// Department and employee come from the HR managers and are chosen independently,
				// so the employee need not belong to that department.
				DepartmentManager tempPRDeptDepartmentManager = new DepartmentManager();
				newEntity.PRDeptDepartment = tempPRDeptDepartmentManager.GetAll(1)[0];
				EmployeeManager tempPREmployeeManager = new EmployeeManager();
				newEntity.PREmployee = tempPREmployeeManager.GetAll(1)[0];
				PRTypeManager tempPRTypeManager = new PRTypeManager();
				newEntity.PRType = tempPRTypeManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// Fails the test with a setup message when no PR exists.
        /// </summary>
        protected PR GetFirstPR()
        {
            IList<PR> entities = manager.GetAll(1);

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
                PR entity = CreateNewPR();
                // Checks only that Save produced a non-null id.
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
                PR entity1 = CreateNewPR();
                manager.Save(entity1);
                // Reloads by the Id set during Save and relies on PR's Equals for the match.
                PR entity2 = manager.GetById(entity1.Id);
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
                PR entity1 = GetFirstPR();
                // Only UpdatedDate is changed, and only that value is compared after GetById.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                PR entity2 = manager.GetById(entity1.Id);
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
                PR entity = GetFirstPR();
                // Deletes the first stored PR; any rows that reference it stay as they were in the
                // store, so the outcome depends on how the store treats them.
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
