/*
 * Runs create, read, update and delete tests for UserGroup records through UserGroupManager
 * against a live data store, plus three helpers that act on fixed record Ids or on a filtered,
 * sorted query. CreateNewUserGroup fills fixed values and takes the users and the BGEntity from
 * the first rows of the User and Entity tables. GetFirstUserGroup supplies an existing row for
 * Update and Delete. The four tests convert any exception, including a failed assert, into
 * Assert.Fail with the full exception text. Delete removes the first row, so a later Update or
 * Delete uses whatever row is then first.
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
    public class UserGroupTests : UNuitTestBase
    {
      	/// <summary>
      	/// Created once in the constructor and used by every method below.
      	/// </summary>
      	protected UserGroupManager manager;

        /// <summary>
        /// Loads the group with the fixed Id 100010, deletes it, then calls CommitChanges on the
        /// same manager; it has no [Test] attribute.
        /// </summary>
        public void DeleteByLoad()
        {
            UserGroup item = this.manager.LoadById(100010);
            this.manager.Delete(item);
            this.manager.CommitChanges();
        }
        
        protected void Select()
        {
            PagingOptions options = PagingOptions.FetchRecordCount;
            // The sort key is a dotted path through the CreatedUser reference to its UserName.
            options.SortBy.Add(new SortBy("CreatedUser.UserName"));

            // Queries with a Like filter on UserGroupName and the sort set above, using the
            // options object that was read from PagingOptions.FetchRecordCount.
            this.manager.GetByCriteria(
                options,
                new List<Filter> { Filter.Like("UserGroupName", "every") }
                );
        }

        /// <summary>
        /// Loads the group with the fixed Id 100013 and expects its creating user's Id to be 1; it
        /// has no [Test] attribute.
        /// </summary>
        public void GetCreatedUserId()
        {
            UserGroup item = this.manager.LoadById(100013);

            int userId = item.CreatedUser.Id;

            Assert.AreEqual(1, userId);
        }
        
        /// <summary>
        /// Setups this instance.
        /// </summary>
        public UserGroupTests()
        {
            this.manager = new UserGroupManager();
        }
        
        /// <summary>
        /// Creates the new UserGroup.
        /// </summary>
        protected UserGroup CreateNewUserGroup()
        {
            // Builds an unsaved group; only Save in a test writes it.
            UserGroup item = new UserGroup();
			    
          item.UserGroupName = @"Test";
			    
          item.UserGroupDesc = @"Test Test ";
			    
          item.Status = 0;	
			    
			    UserManager manager1 = new UserManager();
				// Indexing [0] needs at least one user row; otherwise the exception reaches the
				// calling test's catch.
				item.CreatedUser = manager1.GetAll(1)[0];
		    item.CreatedDate = DateTime.Now;
        			    
			    UserManager manager2 = new UserManager();
				// A separate UserManager again takes the first row returned; its DateTime.Now call
				// is separate from CreatedDate's.
				item.UpdatedUser = manager2.GetAll(1)[0];
		    item.UpdatedDate = DateTime.Now;
        			    
			    item.Version = null;

			    EntityManager manager3 = new EntityManager();
		        // The entity table must hold at least one row for this index to succeed.
		        item.BGEntity = manager3.GetAll(1)[0];
		            return item;
        }
        
        /// <summary>
        /// Retrieves the first UserGroup.
        /// </summary>
        protected UserGroup GetFirstUserGroup()
        {
            // Retrieve the first UserGroup.
            IList<UserGroup> objects = manager.GetAll(1);
            // Assert.Fail throws, so an empty table ends the test before objects[0] is read.
            if (objects.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return objects[0];
        }        
	
        /// <summary>
        /// Tests saving a new UserGroup.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                UserGroup item = this.CreateNewUserGroup();
                
                // Only a non-null key from Save is checked.
                object key = this.manager.Save(item);

                Assert.IsNotNull(key);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }
        /// <summary>
        /// Tests reading back a saved UserGroup.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                UserGroup item = this.CreateNewUserGroup();
                this.manager.Save(item);
                
                // Reads back by the Id the group holds after Save; the assert relies on
                // UserGroup's equality.
                UserGroup dbItem = this.manager.GetById(item.Id);
                
                Assert.AreEqual(item, dbItem);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
            
        }
        /// <summary>
        /// Tests updating a UserGroup.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                UserGroup item = this.GetFirstUserGroup();
                item.UpdatedDate = DateTime.Now;
                
                this.manager.Update(item);

                UserGroup updatedItem = this.manager.GetById(item.Id);
                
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
        /// Tests deleting a UserGroup.
        /// </summary>
        [Test]
        public void Delete() 
        {
            try
            {
                UserGroup item = this.GetFirstUserGroup();

                this.manager.Delete(item);

                // The reloaded value overwrites item, so the assert checks that GetById returns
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
