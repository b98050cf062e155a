/*
 * Database round-trip tests for PHCSlipCriteria through PHCSlipCriteriaManager.
 * CreateNewPHCSlipCriteria builds an unsaved object with fixed values and links it to the first
 * User, Category, StorageArea and PHCSlip rows. Create and Read save such a new object, while
 * Update and Delete work on the first stored row returned by GetFirstPHCSlipCriteria. Each test
 * wraps its steps in try/catch, so any exception, including a failed NUnit assertion, is reported
 * again through Assert.Fail with the full exception text. All tests use the same database, so rows
 * added by Create and Read remain, and Delete removes the row the other tests fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	[TestFixture]
	public class PHCSlipCriteriaTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Created once in the constructor and used by every test in this fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipCriteriaManager manager;

		public PHCSlipCriteriaTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipCriteriaManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria CreateNewPHCSlipCriteria()
		{
			// Each related object below is element [0] of a GetAll(1) call, so the User, Category,
			// StorageArea and PHCSlip tables must each already hold a row.
			TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria phcslipcriteria = new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria();
			phcslipcriteria.ABCCode = "Te";
			phcslipcriteria.InvQtyFlag = "T";
			phcslipcriteria.MinQty = 3m;
			phcslipcriteria.InvActiveFlag = "T";
			phcslipcriteria.MinDays = 99;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			// CreatedUser and UpdatedUser come from separate UserManager instances but the same
			// GetAll(1)[0] lookup, so both point at the same first user.
			phcslipcriteria.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			phcslipcriteria.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			// CreatedDate and UpdatedDate come from two separate DateTime.Now calls and can differ
			// by a few ticks.
			phcslipcriteria.CreatedDate = System.DateTime.Now;
			phcslipcriteria.UpdatedDate = System.DateTime.Now;
			phcslipcriteria.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager ManagerCategory = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager();
			phcslipcriteria.Category = ManagerCategory.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager ManagerStorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
			phcslipcriteria.StorageArea = ManagerStorageArea.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager ManagerPHCSlip = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager();
			phcslipcriteria.PHCSlip = ManagerPHCSlip.GetAll(1)[0];
			return phcslipcriteria;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria GetFirstPHCSlipCriteria()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria> collection = manager.GetAll(1);

			// Assert.Fail throws, so when the table is empty the return below is never reached.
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria phcslipcriteria = CreateNewPHCSlipCriteria();
				// Passes as long as Save returns any non-null object; the returned value is not
				// inspected further.
				object savedObject = manager.Save(phcslipcriteria);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria phcslipcriteria = CreateNewPHCSlipCriteria();
				manager.Save(phcslipcriteria);
				// Id is read after Save, so the lookup uses whatever Id Save left on the object;
				// AreEqual then depends on the business object's own Equals.
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria loaded = manager.GetById(phcslipcriteria.Id);
				Assert.AreEqual(phcslipcriteria, loaded);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria phcslipcriteria = GetFirstPHCSlipCriteria();
				phcslipcriteria.UpdatedDate = System.DateTime.Now;
				manager.Update(phcslipcriteria);
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria loaded = manager.GetById(phcslipcriteria.Id);
				// DateTime values are compared exactly, down to the tick.
				Assert.AreEqual(phcslipcriteria.UpdatedDate, loaded.UpdatedDate);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipCriteria phcslipcriteria = GetFirstPHCSlipCriteria();
				manager.Delete(phcslipcriteria);
				// The variable is reused, and a null result from GetById is what shows that the
				// row is gone.
				phcslipcriteria = manager.GetById(phcslipcriteria.Id);
				Assert.IsNull(phcslipcriteria);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
