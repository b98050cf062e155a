/*
 * Database round-trip tests for PHCSlip through PHCSlipManager. CreateNewPHCSlip builds an unsaved
 * slip with fixed values and links it to the first User and Entity rows; Create and Read save such
 * a new slip. Update and Delete work on the first stored slip from GetFirstPHCSlip. Each test
 * catches any exception, failed assertions included, and reports it through Assert.Fail with the
 * full text. All tests run against one shared database, so inserted rows stay and Delete removes
 * the row that the others fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	[TestFixture]
	public class PHCSlipTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Created once in the constructor and used by all tests in this fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager manager;

		public PHCSlipTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip CreateNewPHCSlip()
		{
			TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip phcslip = new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip();
			phcslip.PHCSlipCode = "Test Test Test ";
			// PHCType and Status are short properties, hence the casts of 0.
			phcslip.PHCType = (short)0;
			// DocumentDate, StartDate and EndDate each come from their own DateTime.Now call, so
			// they can differ by a few ticks.
			phcslip.DocumentDate = System.DateTime.Now;
			phcslip.StartDate = System.DateTime.Now;
			phcslip.EndDate = System.DateTime.Now;
			phcslip.Comments = "Test Tes";
            phcslip.Status = (short)0;
			phcslip.PrintNum = 87;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			// The User and Entity tables must each hold at least one row, because element [0] of
			// GetAll(1) is taken without a check.
			phcslip.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			phcslip.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			phcslip.CreatedDate = System.DateTime.Now;
			phcslip.UpdatedDate = System.DateTime.Now;
			phcslip.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager ManagerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			phcslip.Entity = ManagerEntity.GetAll(1)[0];
			return phcslip;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip GetFirstPHCSlip()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip> collection = manager.GetAll(1);

			// Assert.Fail throws, so an empty table stops the test here before the index below.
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip phcslip = CreateNewPHCSlip();
				object savedObject = manager.Save(phcslip);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip phcslip = CreateNewPHCSlip();
				manager.Save(phcslip);
				// The lookup uses the Id left on the object by Save, and the comparison follows
				// the business object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip loaded = manager.GetById(phcslip.Id);
				Assert.AreEqual(phcslip, loaded);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip phcslip = GetFirstPHCSlip();
				phcslip.UpdatedDate = System.DateTime.Now;
				manager.Update(phcslip);
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip loaded = manager.GetById(phcslip.Id);
				// DateTime values are compared exactly, to the tick.
				Assert.AreEqual(phcslip.UpdatedDate, loaded.UpdatedDate);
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
				TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip phcslip = GetFirstPHCSlip();
				manager.Delete(phcslip);
				// A null from GetById is taken as proof the slip was deleted.
				phcslip = manager.GetById(phcslip.Id);
				Assert.IsNull(phcslip);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
