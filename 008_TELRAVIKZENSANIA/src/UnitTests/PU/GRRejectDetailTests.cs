/*
 * Checks that GRRejectDetail rows can be created, reloaded, updated and deleted through
 * GRRejectDetailManager. The builder sets a handful of scalar fields and links the new entity to
 * the first user, GR and GRDetail rows already stored. Create and Read persist that new entity,
 * while Update and Delete act on whatever GRRejectDetail GetFirstGRRejectDetail returns first. Any
 * exception inside a test body is caught and re-raised as an Assert.Fail holding the full
 * exception text.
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
	public class GRRejectDetailTests : UNuitTestBase
	{
        /// <summary>
        /// Set in the constructor and reused by every test method here.
        /// </summary>
        protected GRRejectDetailManager manager;

        public GRRejectDetailTests()
        {
            manager = new GRRejectDetailManager();
        }
        
        /// <summary>
        /// Returns an unsaved entity; only a later Save call stores it.
        /// </summary>
        protected GRRejectDetail CreateNewGRRejectDetail()
        {
            GRRejectDetail newEntity = new GRRejectDetail();
				    
				
				    newEntity.QtyRejected = (System.Decimal)24;
    				
   				
   				
				    newEntity.ComplaintReasonCode = 0;
    				
   				
				    newEntity.Comments = "Test Test Test Test Test Test ";
    				
   				
   				
				    newEntity.CreatedDate = DateTime.Now;
    				
   				
				    newEntity.UpdatedDate = DateTime.Now;
    				
				// CreatedUser and UpdatedUser come from two manager instances making the same
				// call, so both point at the row that call lists first.
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				newEntity.Version = null;
				// GR and GRDetail are looked up independently of each other, so this method does
				// not tie them together.
				GRManager tempGRManager = new GRManager();
				newEntity.GR = tempGRManager.GetAll(1)[0];
				GRDetailManager tempGRDetailManager = new GRDetailManager();
				newEntity.GRDetail = tempGRDetailManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// An empty table stops the test here with a data-setup message instead of an index error.
        /// </summary>
        protected GRRejectDetail GetFirstGRRejectDetail()
        {
            IList<GRRejectDetail> entities = manager.GetAll(1);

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
                GRRejectDetail entity = CreateNewGRRejectDetail();
                // Save's result is checked only for null.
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
                GRRejectDetail entity1 = CreateNewGRRejectDetail();
                manager.Save(entity1);
                // The comparison depends on GRRejectDetail's Equals treating the saved and
                // reloaded instances as equal.
                GRRejectDetail entity2 = manager.GetById(entity1.Id);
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
                GRRejectDetail entity1 = GetFirstGRRejectDetail();
                // UpdatedDate is the only field changed, and it is the only one verified after the
                // reload.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                GRRejectDetail entity2 = manager.GetById(entity1.Id);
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
                GRRejectDetail entity = GetFirstGRRejectDetail();
                // Removes an existing row, so repeated runs keep shrinking the table until
                // GetFirstGRRejectDetail fails.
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
