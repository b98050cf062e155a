/*
 * Exercises InvAdjustmentManager's save, load, update and delete against a live database through
 * NUnit. Each CRUD test either builds a fresh InvAdjustment from literal values plus the first row
 * of several reference managers, or takes the first stored InvAdjustment. It then round-trips the
 * object through the manager and asserts on what comes back. All tests share the one manager
 * created in the constructor, and Delete removes the same first row that Update reads, so results
 * depend on the rows present when each test runs. Any exception inside a test, including a
 * helper's failed assertion, is caught and re-raised as Assert.Fail with the full exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	/// <summary>
	/// Definition of unit tests for business object InvAdjustment
	/// </summary>
	[TestFixture]
	public class InvAdjustmentTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Set once in the constructor and shared by every test that runs on this fixture instance.
		/// </summary>
		protected InvAdjustmentManager manager;

		public void updateTest()
		{
			int pid = 100009;
			// Loads a fixed stored adjustment with LoadById; the removals below change only the
			// in-memory detail collection, since nothing is saved afterwards.
			InvAdjustment invadSch = manager.LoadById(pid);
			List<int> deletedIds = new List<int>();
			// Materialized with ToList before removing, so the loop below does not change
			// InvAdjustmentDetails while that collection is still being enumerated; with
			// deletedIds empty, the filter matches no detail.
			var details = invadSch.InvAdjustmentDetails.Where(p => deletedIds.Contains(p.Id)).ToList();
			details.Each(p=> 
			{invadSch.InvAdjustmentDetails.Remove(p);});
		}

		public void GetMaxLineNumberTest()
		{
			int invid = 100015;
			// Asserts that the highest line number stored for adjustment 100015 is 50, so the
			// outcome depends on that exact set of rows in the database.
			int line = manager.GetMaxLineNumberById(invid);
			Assert.AreEqual(50, line);
		}

		public InvAdjustmentTests()
		{
			this.manager = new InvAdjustmentManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvAdjustment
		/// </summary>
		/// <returns>a new instance of InvAdjustment</returns>
		protected InvAdjustment CreateNewInvAdjustment()
		{
            // Fills scalar fields with literal values and each reference with the first row of a
            // fresh manager; indexing [0] throws when a reference table is empty, and the calling
            // test's catch reports that.
            InvAdjustment newObject = new InvAdjustment();
			#region New List
			// Id is preset to 54; Read later fetches by whatever Id the object holds after Save.
			newObject.Id = 54;
            newObject.InvAdjustmentCode = "Te";
            newObject.ReferenceNo = "Test";
            newObject.MMTypeCode = 0;
            newObject.AdjustReason = 0;
            newObject.DocumentDate = System.DateTime.Now;
            newObject.PostDate = DateTime.Now;
            newObject.Comments = "Test Test Test Test Test Test Test Test";
            newObject.Status = 0;
            newObject.PrintNum = 92;

            UserManager UpdatedUserManager = new UserManager();
            newObject.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            UserManager CreatedUserManager = new UserManager();
            newObject.CreatedUser = CreatedUserManager.GetAll(1)[0];
            newObject.CreatedDate = System.DateTime.Now;
            newObject.UpdatedDate = System.DateTime.Now;
            newObject.Version = null;
            EntityManager EntityManager = new EntityManager();
            newObject.Entity = EntityManager.GetAll(1)[0];
            EntityManager EntityManager1 = new EntityManager();
            newObject.PartnerEntity = EntityManager1.GetAll(1)[0];
			#endregion

            StorageAreaManager storageAreaManager = new StorageAreaManager();
            newObject.StorageArea = storageAreaManager.GetAll(1)[0];
            DepartmentManager departmentManager = new DepartmentManager();
            newObject.Department = departmentManager.GetAll(1)[0];
            return newObject;
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvAdjustment
		/// </summary>
		/// <returns>the first stored instance of InvAdjustment</returns>
		protected InvAdjustment GetFirstInvAdjustment()
		{
			// Assert.Fail throws, so an empty table stops the test here before list[0] could be
			// indexed; inside the tests' try blocks that failure is caught and reported again with
			// its full text.
			IList<InvAdjustment> list = manager.GetAll(1);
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
                InvAdjustment newObject = this.CreateNewInvAdjustment();
                // Checks only that Save returns a non-null id; field values are compared in Read.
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
                InvAdjustment newObject = this.CreateNewInvAdjustment();
                manager.Save(newObject);
                InvAdjustment read = manager.GetById(newObject.Id);
                // Passes only if InvAdjustment equality treats the saved instance and the freshly
                // loaded one as equal.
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
                InvAdjustment obj = this.GetFirstInvAdjustment();
                // Changes only UpdatedDate, then reloads by Id and compares that field, so the
                // stored value must come back equal to the DateTime set here.
                obj.UpdatedDate = System.DateTime.Now;
                manager.Update(obj);
                InvAdjustment updated = manager.GetById(obj.Id);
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
                InvAdjustment obj = this.GetFirstInvAdjustment();
                manager.Delete(obj);
                // Looks up the same Id after Delete and expects GetById to return null for a row
                // that no longer exists.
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
