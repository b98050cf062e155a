/*
 * Exercises InvJournalManager's create, read, update and delete against the database with NUnit. A
 * new InvJournal combines literal document, lot and quantity values with the first row from user,
 * entity, item, standard item, storage area and inventory summary managers. Create and Read save
 * such an object, and Read reloads it by the Id it holds after Save. Update and Delete use the
 * first stored InvJournal from GetAll(1): Update checks UpdatedDate after a reload, and Delete
 * expects the row to be gone. The one manager from the constructor is shared by all tests, and
 * exceptions become Assert.Fail with their full text.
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
	/// Definition of unit tests for business object InvJournal
	/// </summary>
	[TestFixture]
	public class InvJournalTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Created once in the constructor and reused by each test on this fixture instance.
		/// </summary>
		protected InvJournalManager manager;
		public InvJournalTests()
		{
			this.manager = new InvJournalManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvJournal
		/// </summary>
		/// <returns>a new instance of InvJournal</returns>
		protected InvJournal CreateNewInvJournal()
		{
            // Fills scalar fields with literals and each reference with a manager's first row; an
            // empty reference table makes the [0] index throw, and the calling test reports it
            // through its catch.
            InvJournal newObject = new InvJournal();
			#region New List
			// Id is preset to 71, and DocumentID and DocumentDetailID are plain numbers, not
			// references to rows loaded here.
			newObject.Id = 71;
            newObject.LotNo = "T";
            newObject.LocationCode = "Test Test T";
            newObject.DocumentDate = DateTime.Now;
            newObject.PostDate = DateTime.Now;
            newObject.DocTypeCode = 0;
            newObject.DocumentCode = "Test Test ";
            newObject.DocumentID = 34;
            newObject.DocumentDetailID = 3;
            newObject.MMTypeCode = 0;
            newObject.Comments = "Test Test";
            newObject.InQty = 46;
            newObject.OutQty = 47;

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
            StdItemManager StdItemManager = new StdItemManager();
            newObject.StdItem = StdItemManager.GetAll(1)[0];

			#endregion
            StorageAreaManager storageAreaManager = new StorageAreaManager();
            newObject.StorageArea = storageAreaManager.GetAll(1)[0];
            // The inventory summary reference needs at least one stored summary row, like the
            // other lookups in this method.
            InvSummaryManager invSummaryManager = new InvSummaryManager();
            newObject.InvSummary = invSummaryManager.GetAll(1)[0];
            return newObject;
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvJournal
		/// </summary>
		/// <returns>the first stored instance of InvJournal</returns>
		protected InvJournal GetFirstInvJournal()
		{
			// Assert.Fail throws when no row is returned, so list[0] is indexed only for a
			// non-empty list.
			IList<InvJournal> list = manager.GetAll(1);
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
                InvJournal newObject = this.CreateNewInvJournal();
                // Passes when Save returns any non-null id; stored field values are compared in
                // Read.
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
                InvJournal newObject = this.CreateNewInvJournal();
                manager.Save(newObject);
                InvJournal read = manager.GetById(newObject.Id);
                // Relies on InvJournal equality treating the saved instance and the reloaded one
                // as equal.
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
                InvJournal obj = this.GetFirstInvJournal();
                // Only UpdatedDate changes, and the reloaded value must equal this in-memory
                // DateTime for the assertion after the reload to pass.
                obj.UpdatedDate = System.DateTime.Now;
                manager.Update(obj);
                InvJournal updated = manager.GetById(obj.Id);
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
                InvJournal obj = this.GetFirstInvJournal();
                manager.Delete(obj);
                // Fetches the deleted Id again and expects GetById to return null for a row that
                // no longer exists.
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
