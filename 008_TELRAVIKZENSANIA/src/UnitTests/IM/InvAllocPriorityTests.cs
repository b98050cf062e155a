/*
 * Runs NUnit round-trip tests of InvAllocPriorityManager against the database. Create saves a
 * newly built InvAllocPriority, and Read saves one and reloads it by Id. Update changes
 * UpdatedDate on the first stored row and re-reads it, and Delete removes that first row and
 * expects it gone. New objects take literal values plus the first user and entity rows from their
 * managers. Because Update and Delete both act on the first stored row, their outcomes depend on
 * table contents at run time, and any exception becomes Assert.Fail with its full text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	/// <summary>
	/// Definition of unit tests for business object InvAllocPriority
	/// </summary>
	[TestFixture]
	public class InvAllocPriorityTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Created once in the constructor and shared by all tests on this fixture instance.
		/// </summary>
		protected InvAllocPriorityManager manager;
		public InvAllocPriorityTests()
		{
			this.manager = new InvAllocPriorityManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvAllocPriority
		/// </summary>
		/// <returns>a new instance of InvAllocPriority</returns>
		protected InvAllocPriority CreateNewInvAllocPriority()
		{
            InvAllocPriority newObject = new InvAllocPriority();
			#region New List
			// No Id is assigned here, so Read looks up whatever Id the object carries after Save.
			newObject.ColumnName = "Test Test ";
            newObject.SortNo = 0;
            newObject.IsDescend = "T";

            // Both user references come from the first row of a new UserManager; an empty user
            // table makes the [0] index throw inside the calling test's try block.
            UserManager UpdatedUserManager = new UserManager();
            newObject.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            UserManager CreatedUserManager = new UserManager();
            newObject.CreatedUser = CreatedUserManager.GetAll(1)[0];
            newObject.CreatedDate = System.DateTime.Now;
            newObject.UpdatedDate = System.DateTime.Now;
            newObject.Version = null;
            EntityManager EntityManager = new EntityManager();
            newObject.Entity = EntityManager.GetAll(1)[0];
			#endregion
            return newObject;
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvAllocPriority
		/// </summary>
		/// <returns>the first stored instance of InvAllocPriority</returns>
		protected InvAllocPriority GetFirstInvAllocPriority()
		{
			// Assert.Fail throws, so an empty result ends the test before list[0] is reached.
			IList<InvAllocPriority> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
		}
		#endregion

		#region Create Methods

		/// <summary>
		/// Test Create
		/// </summary>
		[Test]
		public void Create()
		{
            try
            {
                InvAllocPriority newObject = this.CreateNewInvAllocPriority();
                // Create passes as long as Save returns any non-null id.
                object id = manager.Save(newObject);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Read Methods

        /// <summary>
        /// Test Read
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InvAllocPriority newObject = this.CreateNewInvAllocPriority();
                manager.Save(newObject);
                InvAllocPriority read = manager.GetById(newObject.Id);
                // Relies on InvAllocPriority equality to match the saved instance and the reloaded
                // one.
                Assert.AreEqual(newObject, read);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Update Methods
		/// <summary>
		/// Test Update
		/// </summary>
		[Test]
		public void Update()
		{
            try
            {
                InvAllocPriority obj = this.GetFirstInvAllocPriority();
                // The reloaded UpdatedDate must equal this in-memory value exactly for the
                // assertion after the reload to pass.
                obj.UpdatedDate = System.DateTime.Now;
                manager.Update(obj);
                InvAllocPriority updated = manager.GetById(obj.Id);
                Assert.AreEqual(obj.UpdatedDate, updated.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Delete Methods
        /// <summary>
        /// Test Delete
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InvAllocPriority obj = this.GetFirstInvAllocPriority();
                manager.Delete(obj);
                // Expects GetById to return null once the row has been deleted.
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion
	}
}
