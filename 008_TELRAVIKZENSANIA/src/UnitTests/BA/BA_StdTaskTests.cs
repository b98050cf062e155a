/*
 * Runs create, read, update and delete tests for StdTask records through StdTaskManager against a
 * live data store. CreateNewStdTask builds an unsaved task from fixed plain values only, and
 * GetFirstStdTask supplies an existing row for the update and delete tests. Every test catches any
 * exception, including a failed assert, and reports it through Assert.Fail with the full exception
 * text. Delete removes the row GetFirstStdTask returns, so a later Update or Delete acts on
 * whatever row is first at that point.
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
    public class StdTaskTests : UNuitTestBase
    {
      	/// <summary>
      	/// Created once in the constructor and shared by every test method of this fixture
      	/// instance.
      	/// </summary>
      	protected StdTaskManager manager;
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public StdTaskTests()
        {
            this.manager = new StdTaskManager();
        }
        
        /// <summary>
        /// Creates the new StdTask.
        /// </summary>
        protected StdTask CreateNewStdTask()
        {
            // Only plain fields are set, with no user, date or related object, so building this
            // task reads nothing from other managers.
            StdTask item = new StdTask{
                  ParentTaskID = 73,
                  TaskType = 0,	
                  TaskCode = @"Test T",
                  TaskName = @"Test",
                  DocumentTypeCode = 0,	
                  TaskDesc = @"Test Test ",
                  IsBottom = @"T",
                  Status = 0,	
                  Version = null};

            return item;
        }
        
        /// <summary>
        /// Retrieves the first StdTask.
        /// </summary>
        protected StdTask GetFirstStdTask()
        {
            // Retrieve the first StdTask.
            IList<StdTask> objects = manager.GetAll(1);
            // Assert.Fail throws here, so an empty table ends the test before objects[0] is
            // indexed.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new StdTask.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                StdTask item = this.CreateNewStdTask();
                
                // The test passes on any non-null key; stored values are not checked.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved StdTask.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                StdTask item = this.CreateNewStdTask();
                this.manager.Save(item);
                
                // Reads back by the Id the task holds after Save; the assert relies on StdTask's
                // own equality.
                StdTask dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a StdTask.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                StdTask item = this.GetFirstStdTask();
                // Status is set to 0, the value CreateNewStdTask also uses; if the row already
                // holds 0 the update changes nothing and the assert still passes.
                item.Status = 0;	
                
                this.manager.Update(item);

                StdTask updatedItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item.Status, updatedItem.Status);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests deleting a StdTask.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                StdTask item = this.GetFirstStdTask();

                this.manager.Delete(item);

                // After the delete, GetById is expected to yield null, which the assert below
                // checks.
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
