/*
 * Runs create, read, update and delete tests for StorageArea records through StorageAreaManager
 * against a live data store. CreateNewStorageArea fills fixed field values and pulls each
 * reference (two users, two entities, one warehouse) from the first row its own manager returns,
 * so those tables must hold data before Create or Read can pass. GetFirstStorageArea supplies an
 * existing row for Update and Delete. Each test converts any exception, including a failed assert,
 * into Assert.Fail with the full exception text. Delete removes the first row, so a later Update
 * or Delete uses whatever row is first by then.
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
    public class StorageAreaTests : UNuitTestBase
    {
      	/// <summary>
      	/// One manager instance, built in the constructor, is used by every test method in this
      	/// fixture.
      	/// </summary>
      	protected StorageAreaManager manager;
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public StorageAreaTests()
        {
            this.manager = new StorageAreaManager();
        }
        
        /// <summary>
        /// Creates the new StorageArea.
        /// </summary>
        protected StorageArea CreateNewStorageArea()
        {
            // Builds an unsaved StorageArea; nothing is written until a test passes it to Save.
            StorageArea item = new StorageArea();
			    
          item.StorageAreaCode = @"Test Te";
			    
          item.StorageAreaName = @"Test Test Test Test Test T";
			    
          item.StorageAreaDesc = @"Tes";
			    
          item.ATP = @"T";
			    
          item.Net = @"T";
			    
          item.DemandGroupCode = @"T";
			    
          item.IsSystem = @"T";
			    
          item.Status = 0;	
			    
          item.LevelCode = @"Test Test ";
			    
			    UserManager manager1 = new UserManager();
				// Indexing [0] throws when the user table is empty, and the calling test's catch
				// turns that into a failure.
				item.CreatedUser = manager1.GetAll(1)[0];
		    			    
			    UserManager manager2 = new UserManager();
				item.UpdatedUser = manager2.GetAll(1)[0];
		    // The two timestamps come from separate DateTime.Now calls and may differ slightly.
		    item.CreatedDate = DateTime.Now;
        		    item.UpdatedDate = DateTime.Now;
        		    
			    item.Version = null;

			    EntityManager manager3 = new EntityManager();
		        // Entity and BGEntity below both take the first row from EntityManager, each
		        // through its own manager instance.
		        item.Entity = manager3.GetAll(1)[0];
		    
			    EntityManager manager4 = new EntityManager();
		        item.BGEntity = manager4.GetAll(1)[0];
		    
			    WarehouseManager manager5 = new WarehouseManager();
		        // The warehouse table also needs at least one row, or indexing [0] throws.
		        item.Warehouse = manager5.GetAll(1)[0];
		            return item;
        }
        
        /// <summary>
        /// Retrieves the first StorageArea.
        /// </summary>
        protected StorageArea GetFirstStorageArea()
        {
            // Retrieve the first StorageArea.
            IList<StorageArea> objects = manager.GetAll(1);
            // Assert.Fail throws, so the return is reached only when at least one row exists.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new StorageArea.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                StorageArea item = this.CreateNewStorageArea();
                
                // Passing requires only a non-null key from Save.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved StorageArea.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                StorageArea item = this.CreateNewStorageArea();
                this.manager.Save(item);
                
                // The lookup uses the Id the item carries after Save, and AreEqual relies on
                // StorageArea's equality between the saved and the reloaded object.
                StorageArea dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a StorageArea.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                StorageArea item = this.GetFirstStorageArea();
                item.UpdatedDate = DateTime.Now;
                
                this.manager.Update(item);

                StorageArea updatedItem = this.manager.GetById(item.Id);
                
                // Compares the timestamp assigned before Update with the value read back by the
                // same Id.
                Assert.AreEqual(item.UpdatedDate, updatedItem.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests deleting a StorageArea.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                StorageArea item = this.GetFirstStorageArea();

                this.manager.Delete(item);

                // The reloaded result overwrites item, so the assert checks that GetById gives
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
