/*
 * Runs create, read, update and delete tests for StdItemUM records against a live data store
 * through StdItemUMManager. CreateNewStdItemUM builds an unsaved object with fixed field values
 * and takes both user references from the first row UserManager returns. GetFirstStdItemUM
 * supplies an existing row for the update and delete tests. Each test wraps its body in try/catch
 * and turns any exception, including the one a failed assert throws, into a failure that carries
 * the full exception text. Delete removes the row that GetFirstStdItemUM returns, so a later
 * Update or Delete works on whichever row is first by then.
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
    public class StdItemUMTests : UNuitTestBase
    {
      	/// <summary>
      	/// One manager, created in the constructor, serves every test method of this fixture
      	/// instance.
      	/// </summary>
      	protected StdItemUMManager manager;
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public StdItemUMTests()
        {
            this.manager = new StdItemUMManager();
        }
        
        /// <summary>
        /// Creates the new StdItemUM.
        /// </summary>
        protected StdItemUM CreateNewStdItemUM()
        {
            // The object is new and unsaved; the caller decides whether to pass it to Save.
            StdItemUM item = new StdItemUM();
			    
          item.StdItemID = 54;	
			    
          item.UMCode = @"T";
			    
          item.Factor1 = 6;	
			    
          item.Factor2 = 31;	
			    
          item.BaseFlag = @"T";
			    
          item.Scale = 0;	
			    
          item.Comments = @"Test Test ";
			    
			    UserManager manager1 = new UserManager();
				// Indexing [0] needs at least one user row; with none, the exception escapes into
				// the calling test's catch and fails that test.
				item.UpdatedUser = manager1.GetAll(1)[0];
		    			    
			    UserManager manager2 = new UserManager();
				// A separate UserManager again takes the first row returned, as for UpdatedUser
				// above.
				item.CreatedUser = manager2.GetAll(1)[0];
		    item.CreatedDate = DateTime.Now;
        		    // CreatedDate and UpdatedDate come from two separate DateTime.Now calls and
        		    // can differ by a few ticks.
        		    item.UpdatedDate = DateTime.Now;
        		    
			    item.Version = null;

            return item;
        }
        
        /// <summary>
        /// Retrieves the first StdItemUM.
        /// </summary>
        protected StdItemUM GetFirstStdItemUM()
        {
            // Retrieve the first StdItemUM.
            IList<StdItemUM> objects = manager.GetAll(1);
            // Assert.Fail throws, so with an empty table the return below is never reached.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new StdItemUM.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                StdItemUM item = this.CreateNewStdItemUM();
                
                // Only a non-null key is checked; none of the saved field values are compared
                // here.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved StdItemUM.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                StdItemUM item = this.CreateNewStdItemUM();
                this.manager.Save(item);
                
                // The lookup uses whatever Id the object carries after Save, and the assert then
                // depends on how StdItemUM defines equality between the saved and the reloaded
                // object.
                StdItemUM dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a StdItemUM.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                StdItemUM item = this.GetFirstStdItemUM();
                item.UpdatedDate = DateTime.Now;
                
                this.manager.Update(item);

                StdItemUM updatedItem = this.manager.GetById(item.Id);
                
                // Compares the timestamp set on the in-memory object with the one read back by the
                // same Id.
                Assert.AreEqual(item.UpdatedDate, updatedItem.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests deleting a StdItemUM.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                StdItemUM item = this.GetFirstStdItemUM();

                this.manager.Delete(item);

                // The reloaded value replaces item, so the assert passes only when GetById returns
                // null for the deleted Id.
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
