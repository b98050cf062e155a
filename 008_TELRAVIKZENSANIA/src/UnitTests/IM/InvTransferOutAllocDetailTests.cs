/*
 * Tests creating, loading, updating and deleting InvTransferOutAllocDetail records through one
 * InvTransferOutAllocDetailManager that the constructor builds for the whole fixture.
 * CreateNewInvTransferOutAllocDetail sets fixed scalar values, including Id 39 and an InvSummaryID
 * of 84 given as a raw number. It fetches the first user, item, standard item, storage area,
 * InvTransfer and InvTransferDetail rows for its object references. Create and Read save that new
 * object, while Update and Delete change or remove the first stored row returned by
 * GetFirstInvTransferOutAllocDetail. Each test turns any thrown exception into an Assert.Fail
 * carrying the exception's full text.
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
	/// NUnit Test for business object InvTransferOutAllocDetail
	/// </summary>
	[TestFixture]
	public class InvTransferOutAllocDetailTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// One instance serves all four tests of a fixture object.
		/// </summary>
		protected InvTransferOutAllocDetailManager manager;

		public InvTransferOutAllocDetailTests()
		{
			manager = new InvTransferOutAllocDetailManager();
		}

		#endregion		

		#region Utilities

		protected InvTransferOutAllocDetail CreateNewInvTransferOutAllocDetail()
		{
			InvTransferOutAllocDetail newInvTransferOutAllocDetail = new InvTransferOutAllocDetail();
            // Id is given a value before Save, and Read then calls GetById with the object's Id as
            // it stands after saving.
            newInvTransferOutAllocDetail.Id = 39;
            // This is a bare id number, not a loaded object, so this helper never checks that a
            // matching InvSummary row exists.
            newInvTransferOutAllocDetail.InvSummaryID = 84;
            newInvTransferOutAllocDetail.LotNo = "Test Test Test";
            newInvTransferOutAllocDetail.LocationCode = "Test ";
            // UMCode, Qty and BaseQty are set independently, and no conversion between Qty and
            // BaseQty is computed here.
            newInvTransferOutAllocDetail.UMCode = "Te";
            newInvTransferOutAllocDetail.Qty = (decimal)17;
            newInvTransferOutAllocDetail.BaseQty = (decimal)13;
            // Every reference from here on is element [0] of a fresh GetAll(1) call, so each of
            // these tables must return at least one row or the helper throws.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferOutAllocDetail.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferOutAllocDetail.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newInvTransferOutAllocDetail.CreatedDate = DateTime.Now;
            newInvTransferOutAllocDetail.UpdatedDate = DateTime.Now;
            newInvTransferOutAllocDetail.Version = null;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager iItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            newInvTransferOutAllocDetail.Item = iItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager sStdItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            newInvTransferOutAllocDetail.StdItem = sStdItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager sStorageAreamanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            newInvTransferOutAllocDetail.StorageArea = sStorageAreamanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager iInvTransfermanager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager();
            newInvTransferOutAllocDetail.InvTransfer = iInvTransfermanager.GetAll(1)[0];
            // The InvTransferDetail is chosen separately from the InvTransfer above, each as the
            // first row of its own table, so the two are not tied together here.
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager iInvTransferDetailmanager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager();
            newInvTransferOutAllocDetail.InvTransferDetail = iInvTransferDetailmanager.GetAll(1)[0];

			return newInvTransferOutAllocDetail;
		}

		/// <summary>
		/// Gets(reads) the first of InvTransferOutAllocDetail from Data Base
		/// </summary>
		protected InvTransferOutAllocDetail GetFirstInvTransferOutAllocDetail(){
			// Assert.Fail throws on an empty list, so t[0] is only read when a row exists.
			IList <InvTransferOutAllocDetail> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of InvTransferOutAllocDetail and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				InvTransferOutAllocDetail newInvTransferOutAllocDetail = CreateNewInvTransferOutAllocDetail();

				// Save must return a non-null id, and nothing else about the stored row is
				// checked.
				object id = manager.Save(newInvTransferOutAllocDetail);
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// Because the catch takes any Exception, failures from Assert calls inside the try
				// are caught too and reported again with their full text.
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of InvTransferOutAllocDetail and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				InvTransferOutAllocDetail newInvTransferOutAllocDetail = CreateNewInvTransferOutAllocDetail();
				manager.Save(newInvTransferOutAllocDetail);

				InvTransferOutAllocDetail dbInvTransferOutAllocDetail = manager.GetById(newInvTransferOutAllocDetail.Id);
				// InvTransferOutAllocDetail's Equals decides whether the saved object and the one
				// read back count as equal.
				Assert.AreEqual(newInvTransferOutAllocDetail, dbInvTransferOutAllocDetail);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in InvTransferOutAllocDetail
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				InvTransferOutAllocDetail newInvTransferOutAllocDetail = GetFirstInvTransferOutAllocDetail();
				// Only UpdatedDate is changed, and the assertion below compares just that field
				// after reloading.
				newInvTransferOutAllocDetail.UpdatedDate = DateTime.Now;
				manager.Update(newInvTransferOutAllocDetail);

				InvTransferOutAllocDetail dbInvTransferOutAllocDetail = manager.GetById(newInvTransferOutAllocDetail.Id);
				Assert.AreEqual(newInvTransferOutAllocDetail.UpdatedDate, dbInvTransferOutAllocDetail.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first InvTransferOutAllocDetail and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				InvTransferOutAllocDetail InvTransferOutAllocDetail = GetFirstInvTransferOutAllocDetail();
				// Removes the first stored allocation row from the database.
				manager.Delete(InvTransferOutAllocDetail);

				// The argument uses the deleted object's Id before the lookup result overwrites
				// the variable, and that result has to be null.
				InvTransferOutAllocDetail = manager.GetById(InvTransferOutAllocDetail.Id);
				Assert.IsNull(InvTransferOutAllocDetail);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
