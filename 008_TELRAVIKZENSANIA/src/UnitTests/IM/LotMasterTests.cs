/*
 * Checks create, read, update and delete of LotMaster records through a LotMasterManager that the
 * constructor builds and all four tests share. CreateNewLotMaster fills in fixed lot, manufacturer
 * and vendor text, quantities and dates. It links the record to the first user, entity, item and
 * standard item rows, so those tables must hold data. Update and Delete work on the first stored
 * LotMaster row, which GetFirstLotMaster returns. Every test wraps its steps in try/catch and
 * reports any exception through Assert.Fail.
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
	/// NUnit Test for business object LotMaster
	/// </summary>
	[TestFixture]
	public class LotMasterTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// This manager is created once per fixture instance and used by every test.
		/// </summary>
		protected LotMasterManager manager;

		public LotMasterTests()
		{
			manager = new LotMasterManager();
		}

		#endregion		

		#region Utilities

		/// <summary>
		/// Id is not assigned here, so Read depends on the Id the object carries after Save.
		/// </summary>
		protected LotMaster CreateNewLotMaster()
		{
			LotMaster newLotMaster = new LotMaster();
            newLotMaster.LotNo = "Test Test ";
            newLotMaster.Manufacture = "Test Test Test Test Test Test Te";
            // ManufactureDate and ExpireDate are both set from DateTime.Now, so they differ only
            // by the moment between the two reads of the clock.
            newLotMaster.ManufactureDate = DateTime.Now;
            newLotMaster.ExpireDate = DateTime.Now;
            newLotMaster.VendorName = "Test Test Test Test Test Test Test Test Test Test Test ";
            newLotMaster.ManufactureLotNo = "Test Test Tes";
            newLotMaster.VendorLotNo = "Test Test Tes";
            newLotMaster.OriginalQty = (decimal)48;
            newLotMaster.QualityLevel = 55;
            // Each reference from here on is element [0] of GetAll(1) on a new manager, so an
            // empty table makes this helper throw.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newLotMaster.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newLotMaster.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newLotMaster.CreatedDate = DateTime.Now;
            newLotMaster.UpdatedDate = DateTime.Now;
            newLotMaster.Version = null;
            // BGEntity is filled from the first entity row, the same way the other helpers fill
            // their Entity references.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager eBGEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newLotMaster.BGEntity = eBGEntitymanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager iItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            newLotMaster.Item = iItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager sStdItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            newLotMaster.StdItem = sStdItemmanager.GetAll(1)[0];

			return newLotMaster;
		}

		/// <summary>
		/// Gets(reads) the first of LotMaster from Data Base
		/// </summary>
		protected LotMaster GetFirstLotMaster(){
			// Assert.Fail throws when no rows come back, so t[0] is only read when a row exists.
			IList <LotMaster> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of LotMaster and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				LotMaster newLotMaster = CreateNewLotMaster();

				// Any non-null id returned by Save makes this test pass.
				object id = manager.Save(newLotMaster);
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// NUnit assertion exceptions thrown inside the try are caught here too and
				// reported again with their full text.
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of LotMaster and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				LotMaster newLotMaster = CreateNewLotMaster();
				manager.Save(newLotMaster);

				LotMaster dbLotMaster = manager.GetById(newLotMaster.Id);
				// Equality of the saved and reloaded lot is decided by LotMaster's Equals.
				Assert.AreEqual(newLotMaster, dbLotMaster);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in LotMaster
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				LotMaster newLotMaster = GetFirstLotMaster();
				// Only UpdatedDate changes before Update, and it is the only value compared
				// afterwards.
				newLotMaster.UpdatedDate = DateTime.Now;
				manager.Update(newLotMaster);

				LotMaster dbLotMaster = manager.GetById(newLotMaster.Id);
				Assert.AreEqual(newLotMaster.UpdatedDate, dbLotMaster.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first LotMaster and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				LotMaster LotMaster = GetFirstLotMaster();
				// Removes the first stored LotMaster row from the database.
				manager.Delete(LotMaster);

				// The Id comes from the deleted object before the variable takes the lookup
				// result, which has to be null.
				LotMaster = manager.GetById(LotMaster.Id);
				Assert.IsNull(LotMaster);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
