/*
 * Tests create, read, update and delete of PRDetail through PRDetailManager, and also holds a
 * nested GRTests class that builds a projected GRDetail query. CreateNewPRDetail fills fixed
 * values and takes seller entity, item, standard item and PR references from the first rows of
 * their tables. Create and Read save that new entity; Update and Delete use the first stored
 * PRDetail. Exceptions inside each test body are caught and reported through Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using NHibernate.Criterion;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
	[TestFixture]
	public class PRDetailTests : UNuitTestBase
	{
        protected PRDetailManager manager;
         /// <summary>
         /// A second fixture base subclass nested inside PRDetailTests; its method builds a
         /// GRDetail query and projects one column.
         /// </summary>
         public class GRTests: UNuitTestBase
            {
             public void SearchMultiPorperty()
             {
                 
                // Query over GRDetail; the joins below give the projection an alias path to the
                // standard item's name.
                Search<GRDetail> s = new Search<GRDetail>();
                  // A left outer join keeps GRDetail rows that have no Item, so those rows yield a
                  // null Name instead of being dropped.
                  s.JoinAssociation("Item", "Item", NHibernate.SqlCommand.JoinType.LeftOuterJoin);
                  // The dotted path walks Item to its StdItem; the alias Item_StdItem is what the
                  // projection refers to.
                  s.JoinAssociation("Item.StdItem", "Item_StdItem", NHibernate.SqlCommand.JoinType.LeftOuterJoin);
                  // Projects only ItemName, under the alias "Name", which matches the single
                  // property of the result class.
                  s.SetProjection(Projections.Alias(Projections.Property("Item_StdItem.ItemName"), "Name"));
                  // The returned list is not stored or asserted on.
                  s.ListUnmapped<result>(PagingOptions.Default);

           }
         }
         /// <summary>
         /// Holds the single projected column for ListUnmapped.
         /// </summary>
         public class result
         {
             public string Name { get; set; }
         }
        /// <summary>
        /// The manager created here is shared by all test methods of this fixture.
        /// </summary>
        public PRDetailTests()
        {
            manager = new PRDetailManager();
        }
        
        /// <summary>
        /// Builds an unsaved PRDetail; its four references come from the first row each manager's
        /// GetAll(1) returns.
        /// </summary>
        protected PRDetail CreateNewPRDetail()
        {
            PRDetail newEntity = new PRDetail();
				    
				
				    newEntity.LineNum = 37;
    				
   				
				    newEntity.CurrencyCode = "T";
    				
   				
   				
				    newEntity.ExchangeRate = (System.Decimal)62;
    				
   				
   				
				    newEntity.Price = (System.Decimal)83;
    				
   				
   				
				    newEntity.LocalPrice = (System.Decimal)85;
    				
   				
				    newEntity.UMCode = "T";
    				
   				
   				
				    newEntity.RequestQty = (System.Decimal)31;
    				
   				
   				
				    newEntity.BaseRequestQty = (System.Decimal)84;
    				
   				
   				
				    // RequestDate, CreatedDate and UpdatedDate are separate DateTime.Now reads and
				    // may differ slightly.
				    newEntity.RequestDate = DateTime.Now;
    				
   				
				    newEntity.IsUrgent = "T";
    				
   				
				    newEntity.Comments = "T";
    				
   				
   				
				    newEntity.LineStatus = 28;
    				
   				
				    newEntity.CreatedDate = DateTime.Now;
    				
   				
				    newEntity.UpdatedDate = DateTime.Now;
    				
				UserManager tempCreatedUserManager = new UserManager();
				newEntity.CreatedUser = tempCreatedUserManager.GetAll(1)[0];
				UserManager tempUpdatedUserManager = new UserManager();
				newEntity.UpdatedUser = tempUpdatedUserManager.GetAll(1)[0];
				newEntity.Version = null;
				EntityManager tempSellerEntityManager = new EntityManager();
				newEntity.SellerEntity = tempSellerEntityManager.GetAll(1)[0];
				ItemManager tempItemManager = new ItemManager();
				newEntity.Item = tempItemManager.GetAll(1)[0];
				// Item and StdItem are fetched independently, so the chosen StdItem need not be
				// the one that Item points to.
				StdItemManager tempStdItemManager = new StdItemManager();
				newEntity.StdItem = tempStdItemManager.GetAll(1)[0];
				PRManager tempPRManager = new PRManager();
				newEntity.PR = tempPRManager.GetAll(1)[0];

	
            return newEntity;	
        }

        /// <summary>
        /// Fails the test with a setup message when PRDetail has no rows.
        /// </summary>
        protected PRDetail GetFirstPRDetail()
        {
            IList<PRDetail> entities = manager.GetAll(1);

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
                PRDetail entity = CreateNewPRDetail();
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
                PRDetail entity1 = CreateNewPRDetail();
                manager.Save(entity1);
                // Depends on Save having set entity1.Id, then on PRDetail's Equals for the
                // comparison.
                PRDetail entity2 = manager.GetById(entity1.Id);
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
                PRDetail entity1 = GetFirstPRDetail();
                // Only UpdatedDate is changed and compared.
                entity1.UpdatedDate = DateTime.Now;
                manager.Update(entity1);
                PRDetail entity2 = manager.GetById(entity1.Id);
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
                PRDetail entity = GetFirstPRDetail();
                // Deletes an existing PRDetail row, not the one Create or Read saved.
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
