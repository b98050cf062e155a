/*
 * Saves, loads, updates and deletes InvTransferInAllocDetail records through a single
 * InvTransferInAllocDetailManager that the fixture's tests share.
 * CreateNewInvTransferInAllocDetail fills in fixed values, including an explicit Id of 62 and an
 * InvSummaryID of 63 given as a bare number. It also attaches the first user, item, standard item,
 * storage area, InvTransfer and InvTransferDetail rows, each fetched through its own manager.
 * Create and Read therefore need all of those tables populated. Update and Delete need at least
 * one stored allocation row, which GetFirstInvTransferInAllocDetail finds. Exceptions in any test
 * become Assert.Fail messages that carry the full exception text.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	using System;
	using System.Collections.Generic;
	using TELRAVIK.Framework.DataAccess;
	using NUnit.Framework;
	using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
	using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

	/// <summary>
	/// NUnit Test for business object InvTransferInAllocDetail
	/// </summary>
	[TestFixture]
	public class InvTransferInAllocDetailTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// The constructor creates this manager and every test in this fixture instance reuses it.
		/// </summary>
		protected InvTransferInAllocDetailManager manager;

		public InvTransferInAllocDetailTests()
		{
			manager = new InvTransferInAllocDetailManager();
		}

		#endregion		

		#region Utilities

		protected InvTransferInAllocDetail CreateNewInvTransferInAllocDetail()
		{
			InvTransferInAllocDetail newInvTransferInAllocDetail = new InvTransferInAllocDetail();
            // Id is set before saving, and Read later looks the record up by whatever Id the
            // object holds after Save.
            newInvTransferInAllocDetail.Id = 62;
            // InvSummaryID is a plain number rather than an object loaded from the database, so
            // nothing here confirms that an InvSummary with that id exists.
            newInvTransferInAllocDetail.InvSummaryID = 63;
            newInvTransferInAllocDetail.LotNo = "Test ";
            newInvTransferInAllocDetail.LocationCode = "Test Test Tes";
            newInvTransferInAllocDetail.UMCode = "T";
            newInvTransferInAllocDetail.Qty = (decimal)7;
            newInvTransferInAllocDetail.BaseQty = (decimal)67;
            // Each reference below is element [0] of GetAll(1) on a new manager. An empty table
            // makes that indexing throw inside this helper, and the calling test's catch reports
            // the exception.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferInAllocDetail.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferInAllocDetail.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newInvTransferInAllocDetail.CreatedDate = DateTime.Now;
            newInvTransferInAllocDetail.UpdatedDate = DateTime.Now;
            newInvTransferInAllocDetail.Version = null;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager iItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            newInvTransferInAllocDetail.Item = iItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager sStdItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            newInvTransferInAllocDetail.StdItem = sStdItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager sStorageAreamanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            newInvTransferInAllocDetail.StorageArea = sStorageAreamanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager iInvTransfermanager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager();
            newInvTransferInAllocDetail.InvTransfer = iInvTransfermanager.GetAll(1)[0];
            // InvTransfer and InvTransferDetail are each picked as the first row of their own
            // table. Nothing here makes the chosen detail belong to the chosen transfer.
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager iInvTransferDetailmanager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager();
            newInvTransferInAllocDetail.InvTransferDetail = iInvTransferDetailmanager.GetAll(1)[0];

			return newInvTransferInAllocDetail;
		}

		/// <summary>
		/// Gets(reads) the first of InvTransferInAllocDetail from Data Base
		/// </summary>
		protected InvTransferInAllocDetail GetFirstInvTransferInAllocDetail(){
			// An empty result leads to Assert.Fail, which throws before t[0] is read.
			IList <InvTransferInAllocDetail> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of InvTransferInAllocDetail and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				InvTransferInAllocDetail newInvTransferInAllocDetail = CreateNewInvTransferInAllocDetail();

				object id = manager.Save(newInvTransferInAllocDetail);
				// Any non-null id from Save satisfies this check.
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// This catch also traps NUnit's own assertion exceptions, so their text is
				// repeated inside the failure message.
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of InvTransferInAllocDetail and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				InvTransferInAllocDetail newInvTransferInAllocDetail = CreateNewInvTransferInAllocDetail();
				manager.Save(newInvTransferInAllocDetail);

				InvTransferInAllocDetail dbInvTransferInAllocDetail = manager.GetById(newInvTransferInAllocDetail.Id);
				// The comparison uses InvTransferInAllocDetail's Equals on the saved and reloaded
				// instances.
				Assert.AreEqual(newInvTransferInAllocDetail, dbInvTransferInAllocDetail);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in InvTransferInAllocDetail
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				InvTransferInAllocDetail newInvTransferInAllocDetail = GetFirstInvTransferInAllocDetail();
				// Setting UpdatedDate to the current time is the only change made before Update.
				newInvTransferInAllocDetail.UpdatedDate = DateTime.Now;
				manager.Update(newInvTransferInAllocDetail);

				InvTransferInAllocDetail dbInvTransferInAllocDetail = manager.GetById(newInvTransferInAllocDetail.Id);
				Assert.AreEqual(newInvTransferInAllocDetail.UpdatedDate, dbInvTransferInAllocDetail.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first InvTransferInAllocDetail and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				InvTransferInAllocDetail InvTransferInAllocDetail = GetFirstInvTransferInAllocDetail();
				// Deletes the first stored allocation row, so tests that later read the first row
				// will get another record, or none.
				manager.Delete(InvTransferInAllocDetail);

				// The Id is taken from the deleted object before the variable is reassigned, and
				// GetById must then return null.
				InvTransferInAllocDetail = manager.GetById(InvTransferInAllocDetail.Id);
				Assert.IsNull(InvTransferInAllocDetail);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
