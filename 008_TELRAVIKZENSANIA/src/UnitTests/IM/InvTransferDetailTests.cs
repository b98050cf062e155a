/*
 * Checks create, read, update and delete of InvTransferDetail rows through one
 * InvTransferDetailManager that lives as long as the fixture. CreateNewInvTransferDetail builds a
 * line with fixed quantities and prices. It links that line to the first user, item, standard item
 * and InvTransfer rows, so those tables need data before Create or Read can run. Update and Delete
 * act on the first stored detail, which GetFirstInvTransferDetail returns. Any exception in a
 * test, including a failed assertion, is caught and reported again through Assert.Fail.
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
	/// NUnit Test for business object InvTransferDetail
	/// </summary>
	[TestFixture]
	public class InvTransferDetailTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// All tests in one fixture instance share this manager, which the constructor creates.
		/// </summary>
		protected InvTransferDetailManager manager;

		public InvTransferDetailTests()
		{
			manager = new InvTransferDetailManager();
		}

		#endregion		

		#region Utilities

		/// <summary>
		/// No Id is assigned here, so the Id that Read passes to GetById is whatever the object
		/// holds after Save returns.
		/// </summary>
		protected InvTransferDetail CreateNewInvTransferDetail()
		{
			InvTransferDetail newInvTransferDetail = new InvTransferDetail();
            
            newInvTransferDetail.LineNumber = 24;
            newInvTransferDetail.LotNo = "Test T";
            newInvTransferDetail.UMCode = "Te";
            // Qty, BaseQty, CostPrice and CostAmount are each set to a separate fixed value, and
            // nothing here derives one from another.
            newInvTransferDetail.Qty = (decimal)45;
            newInvTransferDetail.BaseQty = (decimal)83;
            newInvTransferDetail.CostPrice = (decimal)41;
            newInvTransferDetail.CostAmount = (decimal)34;
            newInvTransferDetail.Remark = "Test Test Test Test Test Te";
            newInvTransferDetail.LineStatus = 0;
            // Each reference below is element [0] of GetAll(1) on a new manager, so an empty table
            // makes this helper throw.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferDetail.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransferDetail.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newInvTransferDetail.CreatedDate = DateTime.Now;
            newInvTransferDetail.UpdatedDate = DateTime.Now;
            newInvTransferDetail.Version = null;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager iItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            newInvTransferDetail.Item = iItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager sStdItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            newInvTransferDetail.StdItem = sStdItemmanager.GetAll(1)[0];
            // The parent InvTransfer is the first row of its table. If that row is deleted, the
            // helper picks up a different parent, or fails if none is left.
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager iInvTransfermanager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager();
            newInvTransferDetail.InvTransfer = iInvTransfermanager.GetAll(1)[0];

			return newInvTransferDetail;
		}

		/// <summary>
		/// Gets(reads) the first of InvTransferDetail from Data Base
		/// </summary>
		protected InvTransferDetail GetFirstInvTransferDetail(){
			// When the list is empty, Assert.Fail throws before t[0] is read.
			IList <InvTransferDetail> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of InvTransferDetail and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				InvTransferDetail newInvTransferDetail = CreateNewInvTransferDetail();

				// The test passes when Save returns any non-null id.
				object id = manager.Save(newInvTransferDetail);
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// e.ToString() puts the exception type, message and stack trace into the failure
				// message.
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of InvTransferDetail and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				InvTransferDetail newInvTransferDetail = CreateNewInvTransferDetail();
				manager.Save(newInvTransferDetail);

				InvTransferDetail dbInvTransferDetail = manager.GetById(newInvTransferDetail.Id);
				// NUnit decides equality here with InvTransferDetail's Equals on the new and the
				// reloaded instance.
				Assert.AreEqual(newInvTransferDetail, dbInvTransferDetail);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in InvTransferDetail
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				InvTransferDetail newInvTransferDetail = GetFirstInvTransferDetail();
				// Only UpdatedDate changes, and the reloaded value must exactly equal the
				// in-memory one.
				newInvTransferDetail.UpdatedDate = DateTime.Now;
				manager.Update(newInvTransferDetail);

				InvTransferDetail dbInvTransferDetail = manager.GetById(newInvTransferDetail.Id);
				Assert.AreEqual(newInvTransferDetail.UpdatedDate, dbInvTransferDetail.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first InvTransferDetail and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				InvTransferDetail InvTransferDetail = GetFirstInvTransferDetail();
				// Removes the first stored detail row from the database.
				manager.Delete(InvTransferDetail);

				// The local variable has the same name as its type. Its Id is read before the
				// lookup result replaces it, and that result must be null.
				InvTransferDetail = manager.GetById(InvTransferDetail.Id);
				Assert.IsNull(InvTransferDetail);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
