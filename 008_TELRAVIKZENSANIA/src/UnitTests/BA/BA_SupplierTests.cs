/*
 * Runs create, read, update and delete tests for Supplier records through SupplierManager against
 * a live data store. CreateNewSupplier fills many fixed numeric and text fields, sets Id directly,
 * and takes the two users and the BPGroup from the first row each manager returns.
 * GetFirstSupplier supplies an existing row for the update and delete tests. Each test catches any
 * exception, including a failed assert, and reports it through Assert.Fail with the full exception
 * text. Delete removes the first row, so a later Update or Delete works on whatever row is then
 * first.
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
    public class SupplierTests : UNuitTestBase
    {
      	/// <summary>
      	/// Built once in the constructor and shared by every test method of this fixture instance.
      	/// </summary>
      	protected SupplierManager manager;
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public SupplierTests()
        {
            this.manager = new SupplierManager();
        }
        
        /// <summary>
        /// Creates the new Supplier.
        /// </summary>
        protected Supplier CreateNewSupplier()
        {
            Supplier item = new Supplier();
			    
          // Id is assigned directly, so Read looks the record up by item.Id, which starts as 37
          // here, after Save.
          item.Id = 37;	
			    
          item.VerdorCode = @"Test Test Test Tes";
			    
          item.ExchangeRateType = 0;	
			    
          item.CurrencyCode = @"T";
			    
          item.ExchangeRate = 96;	
			    
          item.OEItemCodeType = 0;	
			    
          item.OEUMType = 0;	
			    
          item.OrderTypeID = 21;	
			    
          item.GLGroupCode = @"Test Test T";
			    
          item.IsCheckVendor = @"T";
			    
          item.WorkGroupID = 2;	
			    
          item.PurchaseAgentID = 10;	
			    
          item.APAmount = 84;	
			    
          item.StorageAreaID = 0;	
			    
          item.GREnterNewItem = @"T";
			    
          item.GRDiffTolerance = 17;	
			    
          item.GRDiffTolerance2 = 39;	
			    
          // BPGroupID1 to BPGroupID4 are fixed numbers set independently of the BPGroup object
          // assigned below.
          item.BPGroupID1 = 41;	
			    
          item.BPGroupID2 = 76;	
			    
          item.BPGroupID3 = 26;	
			    
          item.BPGroupID4 = 36;	
			    
          item.BPTaxGroupCode = 0;	
			    
			    UserManager manager1 = new UserManager();
				// Indexing [0] needs at least one user row; otherwise the exception reaches the
				// calling test's catch.
				item.CreatedUser = manager1.GetAll(1)[0];
		    			    
			    UserManager manager2 = new UserManager();
				item.UpdatedUser = manager2.GetAll(1)[0];
		    // CreatedDate and UpdatedDate come from two separate DateTime.Now calls and can differ
		    // by a few ticks.
		    item.CreatedDate = DateTime.Now;
        		    item.UpdatedDate = DateTime.Now;
        		    
			    item.Version = null;

			    BPGroupManager manager3 = new BPGroupManager();
		        // The BPGroup table must also hold at least one row for this index to succeed.
		        item.BPGroup = manager3.GetAll(1)[0];
		            return item;
        }
        
        /// <summary>
        /// Retrieves the first Supplier.
        /// </summary>
        protected Supplier GetFirstSupplier()
        {
            // Retrieve the first Supplier.
            IList<Supplier> objects = manager.GetAll(1);
            // Assert.Fail throws, so an empty table stops the test before objects[0] is read.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new Supplier.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                Supplier item = this.CreateNewSupplier();
                
                // Only checks that Save returns a non-null key.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved Supplier.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                Supplier item = this.CreateNewSupplier();
                this.manager.Save(item);
                
                // Reads back by item.Id after Save; the assert depends on how Supplier defines
                // equality.
                Supplier dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a Supplier.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                Supplier item = this.GetFirstSupplier();
                item.UpdatedDate = DateTime.Now;
                
                this.manager.Update(item);

                Supplier updatedItem = this.manager.GetById(item.Id);
                
                // Compares the in-memory timestamp with the one read back by the same Id after
                // Update.
                Assert.AreEqual(item.UpdatedDate, updatedItem.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests deleting a Supplier.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                Supplier item = this.GetFirstSupplier();

                this.manager.Delete(item);

                // The reloaded value replaces item, so the assert passes only when GetById returns
                // null.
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
