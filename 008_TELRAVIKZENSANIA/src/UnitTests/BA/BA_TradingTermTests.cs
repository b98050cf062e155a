/*
 * Runs create, read, update and delete tests for TradingTerm records through TradingTermManager
 * against a live data store. CreateNewTradingTerm sets two text fields, timestamps and references
 * taken from the first User and Entity rows, so those tables must hold data for Create and Read.
 * GetFirstTradingTerm supplies an existing row for Update and Delete. Each test turns any
 * exception, including a failed assert, into Assert.Fail with the full exception text. Delete
 * removes the first row, so a later Update or Delete acts on whichever row is first at that time.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{    
    [TestFixture]
    public class TradingTermTests : UNuitTestBase
    {
      	/// <summary>
      	/// One manager, created in the constructor, is shared by every test method in this fixture
      	/// instance.
      	/// </summary>
      	protected TradingTermManager manager;
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public TradingTermTests()
        {
            this.manager = new TradingTermManager();
        }
        
        /// <summary>
        /// Creates the new TradingTerm.
        /// </summary>
        protected TradingTerm CreateNewTradingTerm()
        {
            // Builds an unsaved term; it is stored only when a test passes it to Save.
            TradingTerm item = new TradingTerm();
			    
          item.TermName = @"Test Test Test Tes";
			    
          item.TermContent = @"Test Test ";
			    
			    UserManager manager1 = new UserManager();
				// Indexing [0] throws when no user row exists, and the calling test's catch turns
				// that into a failure.
				item.CreatedUser = manager1.GetAll(1)[0];
		    			    
			    UserManager manager2 = new UserManager();
				// A separate UserManager again takes the first row returned, as for CreatedUser
				// above.
				item.UpdatedUser = manager2.GetAll(1)[0];
		    item.CreatedDate = DateTime.Now;
        		    // The two timestamps come from separate DateTime.Now calls and can differ by a
        		    // few ticks.
        		    item.UpdatedDate = DateTime.Now;
        		    
			    item.Version = null;

			    EntityManager manager3 = new EntityManager();
		        // The entity table must hold at least one row for this index to succeed.
		        item.Entity = manager3.GetAll(1)[0];
		            return item;
        }
        
        /// <summary>
        /// Retrieves the first TradingTerm.
        /// </summary>
        protected TradingTerm GetFirstTradingTerm()
        {
            // Retrieve the first TradingTerm.
            IList<TradingTerm> objects = manager.GetAll(1);
            // Assert.Fail throws, so the return is reached only when a row exists.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new TradingTerm.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TradingTerm item = this.CreateNewTradingTerm();
                
                // The test passes on any non-null key; stored values are not compared.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved TradingTerm.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TradingTerm item = this.CreateNewTradingTerm();
                this.manager.Save(item);
                
                // The lookup uses the Id the item holds after Save, and AreEqual relies on
                // TradingTerm's equality.
                TradingTerm dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a TradingTerm.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TradingTerm item = this.GetFirstTradingTerm();
                item.UpdatedDate = DateTime.Now;
                
                this.manager.Update(item);

                TradingTerm updatedItem = this.manager.GetById(item.Id);
                
                // Compares the timestamp set before Update with the one read back by the same Id.
                Assert.AreEqual(item.UpdatedDate, updatedItem.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests deleting a TradingTerm.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                TradingTerm item = this.GetFirstTradingTerm();

                this.manager.Delete(item);

                // GetById is expected to return null for the deleted Id, which the assert checks.
                item = this.manager.GetById(item.Id);

                Assert.IsNull(item);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }    


    }
} 
