/*
 * Database round-trip tests for PHCSlipDetail through PHCSlipDetailManager. CreateNewPHCSlipDetail
 * fills an unsaved detail line with fixed values and links it to the first User, Item, StdItem,
 * StorageArea and PHCSlip rows. Create and Read save such a new line, while Update and Delete act
 * on the first stored detail from GetFirstPHCSlipDetail. Any exception inside a test, a failed
 * assertion included, is caught and passed to Assert.Fail with its full text. All tests share one
 * database, so Create and Read leave new rows behind, and Delete removes the row the other tests
 * fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	[TestFixture]
	public class PHCSlipDetailTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Built once in the constructor and used by every test in the fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipDetailManager manager;

		public PHCSlipDetailTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipDetailManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail CreateNewPHCSlipDetail()
		{
			// The quantities are plain literals: DiffQty 81 is set directly and is not computed
			// from LedgerQty 26 and ActualQty 23.
			TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail phcslipdetail = new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail();
			phcslipdetail.LineNumber = 91;
			phcslipdetail.UMCode = "T";
			phcslipdetail.IsLotControl = "T";
			phcslipdetail.LotNo = "Test Test ";
			phcslipdetail.LocationNo = "Test T";
			phcslipdetail.LedgerQty = 26m;
			phcslipdetail.ActualQty = 23m;
			phcslipdetail.DiffQty = 81m;
			phcslipdetail.NeedAdjusted = "T";
			phcslipdetail.Remark = "Te";
			phcslipdetail.DataFlag = "T";
			// Each linked object below is GetAll(1)[0] from its manager, so the User, Item,
			// StdItem, StorageArea and PHCSlip tables must each contain a row before this runs.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			phcslipdetail.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			phcslipdetail.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			// Two separate DateTime.Now reads, so CreatedDate and UpdatedDate can differ slightly.
			phcslipdetail.CreatedDate = System.DateTime.Now;
			phcslipdetail.UpdatedDate = System.DateTime.Now;
			phcslipdetail.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager ManagerItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
			phcslipdetail.Item = ManagerItem.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager ManagerStdItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
			phcslipdetail.StdItem = ManagerStdItem.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager ManagerStorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
			phcslipdetail.StorageArea = ManagerStorageArea.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager ManagerPHCSlip = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager();
			phcslipdetail.PHCSlip = ManagerPHCSlip.GetAll(1)[0];
			return phcslipdetail;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail GetFirstPHCSlipDetail()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail> collection = manager.GetAll(1);

			// Assert.Fail throws an NUnit assertion exception, so an empty table ends the test
			// here instead of reaching the index below.
			if(collection.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return collection[0];
		}

		[Test()]
		public void Create()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail phcslipdetail = CreateNewPHCSlipDetail();
				// Passes when Save returns any non-null value; nothing else about the saved row is
				// checked.
				object savedObject = manager.Save(phcslipdetail);
				Assert.IsNotNull(savedObject);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Read()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail phcslipdetail = CreateNewPHCSlipDetail();
				manager.Save(phcslipdetail);
				// The Id is read after Save, so the lookup uses whatever Id the save put on the
				// object; equality then follows the business object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail loaded = manager.GetById(phcslipdetail.Id);
				Assert.AreEqual(phcslipdetail, loaded);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Update()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail phcslipdetail = GetFirstPHCSlipDetail();
				phcslipdetail.UpdatedDate = System.DateTime.Now;
				manager.Update(phcslipdetail);
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail loaded = manager.GetById(phcslipdetail.Id);
				// Exact DateTime comparison, to the tick, between the value sent to Update and the
				// value read back.
				Assert.AreEqual(phcslipdetail.UpdatedDate, loaded.UpdatedDate);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Delete()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail phcslipdetail = GetFirstPHCSlipDetail();
				manager.Delete(phcslipdetail);
				// Reusing the variable: GetById must return null for the deleted Id.
				phcslipdetail = manager.GetById(phcslipdetail.Id);
				Assert.IsNull(phcslipdetail);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
