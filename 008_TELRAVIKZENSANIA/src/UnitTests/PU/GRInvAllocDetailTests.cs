/*
 * Runs the same create, read, update and delete checks for GRInvAllocDetail through
 * GRInvAllocDetailManager. New entities get fixed scalar values plus users, a GR and a GRDetail
 * taken from the first rows their managers return, so the GR and GRDetail tables must already hold
 * rows. Update and Delete work on the first stored GRInvAllocDetail, and all failures, thrown or
 * asserted, end in Assert.Fail with the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
	[TestFixture]
	public class GRInvAllocDetailTests : UNuitTestBase
	{
        /// <summary>
        /// One manager instance serves every test in this fixture.
        /// </summary>
        protected GRInvAllocDetailManager manager;

        public GRInvAllocDetailTests()
        {
            manager = new GRInvAllocDetailManager();
        }
        
        /// <summary>
        /// Builds an unsaved GRInvAllocDetail; nothing is persisted until a test calls Save.
        /// </summary>
        protected GRInvAllocDetail CreateNewGRInvAllocDetail()
        {
            GRInvAllocDetail newEntity = new GRInvAllocDetail();
				    
				
				    // StdItemID and ItemID are plain numbers here, not loaded objects, so nothing
				    // in this method checks them against stored rows.
				    newEntity.StdItemID = 64;
    				
   				
   				
				    newEntity.ItemID = 52;
    				
   				
   				
				    newEntity.StorageAreaID = 67;
    				
   				
   				
				    newEntity.LocationCode = "Test Test Test ";
    				
   				
				    newEntity.LotNo = "Test Test";
    				
   				
				    newEntity.UMCode = "T";
    				
   				
   				
				    newEntity.BaseQtyAlloc = (System.Decimal)64;
    				
   				
   				
				    newEntity.QtyAlloc = (System.Decimal)94;
    				
   				
   				
				    newEntity.QtyCheckIned = (System.Decimal)39;
    				
   				
				    newEntity.CreatedDate = DateTime.Now;
    				
   				
				    newEntity.UpdatedDate = DateTime.Now;
    				
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				newEntity.Version = null;
				// GR and GRDetail are each taken from their own manager independently, so nothing
				// here makes the chosen GRDetail belong to the chosen GR.
				GRManager tempGRManager = new GRManager();
				newEntity.GR = tempGRManager.GetAll(1)[0];
				GRDetailManager tempGRDetailManager = new GRDetailManager();
				newEntity.GRDetail = tempGRDetailManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// Fails the test instead of returning when the table is empty, since the tests below need
        /// an existing row.
        /// </summary>
        protected GRInvAllocDetail GetFirstGRInvAllocDetail()
        {
            IList<GRInvAllocDetail> entities = manager.GetAll(1);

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
                GRInvAllocDetail entity = CreateNewGRInvAllocDetail();
                // A null id is the only outcome this test rejects.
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
                GRInvAllocDetail entity1 = CreateNewGRInvAllocDetail();
                manager.Save(entity1);
                // Reloads by the Id set on entity1 during Save and compares with
                // GRInvAllocDetail's own equality.
                GRInvAllocDetail entity2 = manager.GetById(entity1.Id);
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
                GRInvAllocDetail entity1 = GetFirstGRInvAllocDetail();
                // Only UpdatedDate changes, and only that field is compared after the reload.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                GRInvAllocDetail entity2 = manager.GetById(entity1.Id);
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
                GRInvAllocDetail entity = GetFirstGRInvAllocDetail();
                // Deletes the first stored row; after this, GetById for the same Id must return
                // null.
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
