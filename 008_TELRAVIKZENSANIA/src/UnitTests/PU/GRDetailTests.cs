/*
 * Exercises create, read, update and delete of GRDetail records through GRDetailManager against
 * the store that manager is bound to. CreateNewGRDetail builds an unsaved entity from fixed test
 * values and borrows its user, item and GR references from rows already stored, so Create and Read
 * need those tables to hold data. Update and Delete instead act on the first existing GRDetail
 * from GetFirstGRDetail. Each test runs its body in a try block and reports any exception,
 * assertion failures included, through Assert.Fail with the full exception text.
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
	public class GRDetailTests : UNuitTestBase
	{
        /// <summary>
        /// Built once in the constructor and shared by every test method of this fixture.
        /// </summary>
        protected GRDetailManager manager;

        public GRDetailTests()
        {
            manager = new GRDetailManager();
        }
        
        /// <summary>
        /// Nothing here writes to the store: scalar fields get hard-coded values and the reference
        /// properties are loaded from rows that already exist.
        /// </summary>
        protected GRDetail CreateNewGRDetail()
        {
            GRDetail newEntity = new GRDetail();
				    
				
				    newEntity.StdItemID = 47;
    				
   				
   				
				    newEntity.DeliveryDetailID = 88;
    				
   				
				    newEntity.NeedInspection = "T";
    				
   				
   				
				    newEntity.OrderID = 37;
    				
   				
				    newEntity.OrderCode = "Test";
    				
   				
   				
				    newEntity.OrderDetailID = 78;
    				
   				
   				
				    newEntity.PUOrderTypeID = 72;
    				
   				
				    newEntity.StorageAreaID = 73;
    				
   				
   				
				    newEntity.LineNum = 47;
    				
   				
				    newEntity.IsLotControl = "T";
    				
   				
				    newEntity.LotNo = "Test ";
    				
   				
				    newEntity.UMCode = "Te";
    				
   				
   				
				    newEntity.Factor = (System.Decimal)78;
    				
   				
   				
				    newEntity.OrderPrice = (System.Decimal)1;
    				
   				
   				
				    newEntity.Price = (System.Decimal)85;
    				
   				
   				
				    newEntity.LocalPrice = (System.Decimal)24;
    				
   				
   				
				    newEntity.QtyOrdered = (System.Decimal)55;
    				
   				
   				
				    newEntity.QtyShipped = (System.Decimal)60;
    				
   				
   				
				    newEntity.QtyReceived = (System.Decimal)99;
    				
   				
   				
				    newEntity.QtyAccepted = (System.Decimal)29;
    				
   				
   				
				    newEntity.QtyRejected = (System.Decimal)86;
    				
   				
   				
				    newEntity.QtyBilled = (System.Decimal)5;
    				
   				
   				
				    newEntity.BaseAcceptedQty = (System.Decimal)77;
    				
   				
				    newEntity.ComplaintReasonCode = 0;
    				
   				
				    newEntity.TaxRate = (System.Decimal)68;
    				
   				
				    newEntity.PretaxPrice = (System.Decimal)37;
    				
   				
   				
				    newEntity.PretaxAmount = (System.Decimal)93;
    				
   				
   				
				    newEntity.TaxAmount = (System.Decimal)2;
    				
   				
   				
				    newEntity.Amount = (System.Decimal)89;
    				
   				
   				
				    newEntity.LocalAmount = (System.Decimal)94;
    				
   				
				    newEntity.Comments = "Test Test Test Test Test Test Test ";
    				
   				
   				
				    newEntity.LineStatus = 0;
    				
   				
				    // Two separate DateTime.Now reads, so CreatedDate and UpdatedDate can differ
				    // by a few ticks.
				    newEntity.CreatedDate = DateTime.Now;
    				
   				
				    newEntity.UpdatedDate = DateTime.Now;
    				
				// Each reference is element 0 of its own manager's GetAll(1) result, so an empty
				// result makes the indexer throw, which the calling test turns into a failure.
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				newEntity.Version = null;
				ItemManager tempItemManager = new ItemManager();
				newEntity.Item = tempItemManager.GetAll(1)[0];
				GRManager tempGRManager = new GRManager();
				newEntity.GR = tempGRManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// Returns the first GRDetail from manager.GetAll(1), or fails the test with a data-setup
        /// message when that list is empty.
        /// </summary>
        protected GRDetail GetFirstGRDetail()
        {
            IList<GRDetail> entities = manager.GetAll(1);

            if (entities.Count == 0)
            {
                // Assert.Fail throws, so entities[0] is never reached on an empty list, and the
                // calling test's catch re-reports that exception.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return entities[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                GRDetail entity = CreateNewGRDetail();
                // Only checks that Save returned something non-null; the type of the returned id
                // is left to the manager.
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
                GRDetail entity1 = CreateNewGRDetail();
                manager.Save(entity1);
                // Looks the row up by the Id the entity carries after Save, so this depends on
                // Save filling that Id in.
                GRDetail entity2 = manager.GetById(entity1.Id);
                // Uses GRDetail's Equals, so the outcome rests on how that type compares the
                // in-memory object with the reloaded one.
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
                GRDetail entity1 = GetFirstGRDetail();
                // Changes only UpdatedDate, then checks that this one value survives Update
                // followed by GetById.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                GRDetail entity2 = manager.GetById(entity1.Id);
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
                // Removes an existing row rather than one made here; because Update and Delete
                // both take the first row returned, which row each touches depends on data left by
                // earlier runs.
                GRDetail entity = GetFirstGRDetail();
                manager.Delete(entity);
                entity = manager.GetById(entity.Id);
                // Passes only if GetById returns null for a deleted Id; if it throws instead, the
                // catch fails the test.
                Assert.IsNull(entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
	}
}
