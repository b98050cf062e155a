/*
 * Tests InvBalanceManager's save, load, update and delete against a live database through NUnit. A
 * new InvBalance gets literal Id, comment and quantity values plus the first row from user,
 * entity, item, storage area and standard item managers. Create and Read save such an object, and
 * Read reloads it by Id. Update and Delete act on the first stored InvBalance from GetAll(1), so
 * Delete can change which row Update later receives. All tests share the constructor-made manager
 * and wrap any exception into Assert.Fail with its full text.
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
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	/// <summary>
	/// Definition of unit tests for business object InvBalance
	/// </summary>
	[TestFixture]
	public class InvBalanceTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Created once in the constructor and shared by every test on this fixture instance.
		/// </summary>
		protected InvBalanceManager manager;
		public InvBalanceTests()
		{
			this.manager = new InvBalanceManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvBalance
		/// </summary>
		/// <returns>a new instance of InvBalance</returns>
		protected InvBalance CreateNewInvBalance()
		{
            // Each reference below comes from the first row of a new manager; if any table is
            // empty, the [0] index throws and the calling test's catch reports it.
            InvBalance newObject = new InvBalance();
			#region New List
			// Id is preset to 78, and InQty, OutQty and BalanceQty are each set directly; nothing
			// here derives one quantity from the others.
			newObject.Id = 78;
            newObject.Comments = "Test Test Test Test Test Test Test Test Test";
            newObject.InQty = 89;
            newObject.OutQty = 6;
            newObject.BalanceQty = 78;

            UserManager CreatedUserManager = new UserManager();
            newObject.CreatedUser = CreatedUserManager.GetAll(1)[0];
            UserManager UpdatedUserManager = new UserManager();
            newObject.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
            newObject.CreatedDate = System.DateTime.Now;
            newObject.UpdatedDate = System.DateTime.Now;
            newObject.Version = null;
            EntityManager EntityManager = new EntityManager();
            newObject.Entity = EntityManager.GetAll(1)[0];
            ItemManager ItemManager = new ItemManager();
            newObject.Item = ItemManager.GetAll(1)[0];

			#endregion
            StorageAreaManager storageAreaManager = new StorageAreaManager();
            newObject.StorageArea = storageAreaManager.GetAll(1)[0];
            StdItemManager stditemManager = new StdItemManager();
            newObject.StdItem = stditemManager.GetAll(1)[0];
            return newObject;
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvBalance
		/// </summary>
		/// <returns>the first stored instance of InvBalance</returns>
		protected InvBalance GetFirstInvBalance()
		{
			// Assert.Fail throws on an empty table, so list[0] is reached only when a row exists.
			IList<InvBalance> list = manager.GetAll(1);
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
                InvBalance newObject = this.CreateNewInvBalance();
                // Create checks only that Save returns a non-null id.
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
                InvBalance newObject = this.CreateNewInvBalance();
                manager.Save(newObject);
                InvBalance read = manager.GetById(newObject.Id);
                // Passes only if InvBalance equality treats the saved instance and the reloaded
                // one as equal.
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
                InvBalance obj = this.GetFirstInvBalance();
                // UpdatedDate is the only changed field, and the stored value must come back equal
                // to this DateTime for the assertion after the reload to pass.
                obj.UpdatedDate = System.DateTime.Now;
                manager.Update(obj);
                InvBalance updated = manager.GetById(obj.Id);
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
                InvBalance obj = this.GetFirstInvBalance();
                manager.Delete(obj);
                // Looks up the deleted Id again and expects GetById to return null.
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
