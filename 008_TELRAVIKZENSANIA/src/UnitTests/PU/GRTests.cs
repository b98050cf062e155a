/*
 * Exercises GR persistence through GRManager against stored data. The constructor creates one
 * manager that every test in the fixture uses. CreateNewGR builds an unsaved GR from fixed literal
 * values plus references taken from the first row returned by the user, entity and department
 * managers. Create and Read save a freshly built GR, and Read then reloads it by Id. Update and
 * Delete act on the first stored row from GetFirstGR and check the outcome by reloading it.
 * Because Delete removes a stored row and CreateNewGR reads other tables' first rows, those tables
 * must hold data before a run.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
	/// <summary>
	/// Summary description for GRTests
	/// </summary>
	[TestFixture]
	public class GRTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		/// <summary>
		/// Built once in the constructor, and NUnit by default runs every test of a fixture on one
		/// instance, so all four tests share this manager.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.GRManager manager;

		/// <summary>
		/// Constructor
		/// </summary>
		public GRTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.GRManager();
		}

		/// <summary>
		/// Creates a new GR
		/// </summary>
		/// <returns></returns>
		protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR CreateNewGR()
		{
			// The GR exists only in memory here; nothing is written until a test passes it to
			// manager.Save.
			TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR newGR = new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR();
			//primitive properties
			newGR.GRCode = "Test T";
			// DateTime.Now is read separately for DocumentDate, PostDate, CreatedDate and
			// UpdatedDate, so the four values can differ by a few ticks.
			newGR.DocumentDate = DateTime.Now ;
			newGR.CurrencyCode = "T";
			// The (Decimal) and (Int32?) casts only match each literal to its property type; every
			// primitive value is fixed, so each call yields the same data apart from the dates.
			newGR.ExchangeRate = (Decimal)98;
			newGR.PostDate = DateTime.Now ;
			newGR.SOBID = 98;
			newGR.AccYear = 5;
			newGR.AccPeriod = 4;
			newGR.WorkGroupID = 53;
			newGR.PurchaseAgentID = 32;
			newGR.RelatedDocType = 0;
			newGR.RelatedDocCode = "Test Test ";
			newGR.RelatedDocID = 10;
			newGR.OrderID = (Int32?)28;
			newGR.OrderCode = "Test Test";
			newGR.Revision = (Int32?)68;
			newGR.RefrenceNo = "Test Test T";
			newGR.StorageAreaID = (Int32?)18;
			newGR.ReceiptReason = 0;
			newGR.OrderTypeID = 9;
			newGR.ShipmentTermCode = 0;
			newGR.ShipmentMethodCode = 0;
			newGR.PaymentTermID = 47;
			newGR.PaymentMethodCode = 0;
			newGR.FromPortCode = "Test Test Test";
			newGR.ToPortCode = "Test Te";
			newGR.PretaxAmount = 2;
			newGR.TaxAmount = 92;
			newGR.TotalAmount = 69;
			newGR.TotalLocalAmount = 90;
			newGR.Comments = "Test Test Test Test ";
			newGR.PrintNum = 98;
			newGR.Status = 0;
			newGR.CreatedDate = DateTime.Now ;
			newGR.UpdatedDate = DateTime.Now ;
			//Variant Type properties
			
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			// Each reference is the element at index 0 of GetAll(1) on its own manager. There is
			// no Count check here, so an empty table makes the index throw, and inside a test the
			// catch block reports that exception instead of the row-count message.
			newGR.CreatedUser = UserManagerCreatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			newGR.UpdatedUser = UserManagerUpdatedUser.GetAll(1)[0];
			newGR.Version = null;
			
			//parent (master) reference properties
			
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerBillToEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			// All seven entity roles use the same GetAll(1)[0] pattern, each on a fresh
			// EntityManager.
			newGR.BillToEntity = EntityManagerBillToEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerBuyerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.BuyerEntity = EntityManagerBuyerEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerCarrierEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.CarrierEntity = EntityManagerCarrierEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.Entity = EntityManagerEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerSellerEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.SellerEntity = EntityManagerSellerEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerShipFromEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.ShipFromEntity = EntityManagerShipFromEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager EntityManagerShipToEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			newGR.ShipToEntity = EntityManagerShipToEntity.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager DepartmentManagerDepartment = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager();
			// Department is the only reference taken from the HR module's DepartmentManager; the
			// rest come from BA managers.
			newGR.Department = DepartmentManagerDepartment.GetAll(1)[0];

			return newGR;
		}

		/// <summary>
		/// Gets the first GR
		/// </summary>
		/// <returns></returns>
		protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR GetFirstGR()
		{
			// Update and Delete work on this existing row rather than on a GR they create
			// themselves.
			IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR> gRList = manager.GetAll(1);
			
			if (gRList.Count == 0)
			{
				// Assert.Fail throws an NUnit assertion exception, so the return below is never
				// reached for an empty list. Called inside a test's try block, that exception is
				// caught and reported again through the catch's Assert.Fail.
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return gRList[0];
		}


		///<summary>
		///Test create
		///</summary>
		[Test]
		public void Create()
		{
			// Passes when Save returns any non-null id; nothing in this test removes the saved row
			// afterwards.
			try
			{
				//arrange
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR newGR = CreateNewGR();
				//act
				object id = manager.Save(newGR);
				//assert
				Assert.IsNotNull(id);
			}
			catch (Exception ex)
			{
				// Every exception, including assertion failures raised inside the try block,
				// becomes a single failure whose message is the exception's ToString, stack trace
				// included.
				Assert.Fail(ex.ToString());
			}
		}

		///<summary>
		///Test Read
		///</summary>
		[Test]
		public void Read()
		{
			try
			{
				//arrange
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR createdGR = CreateNewGR();
				// Save's return value is ignored and the reload uses createdGR.Id, so Save must
				// leave the Id set on this object. The assertion that follows depends on GR's own
				// equality.
				manager.Save(createdGR);
				//act
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR readGR = manager.GetById(createdGR.Id);
				//assert
				Assert.AreEqual(createdGR, readGR);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		///<summary>
		///Test Update
		///</summary>
		[Test]
		public void Update()
		{
			try
			{
				//arrange
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR originalGR = GetFirstGR();
				// Only UpdatedDate changes. AreEqual on two DateTime values needs an exact match,
				// so the stored value must keep full precision for the check to pass.
				originalGR.UpdatedDate = DateTime.Now ;
				//act
				manager.Update(originalGR);
				// Reloads by Id after Update so the assertion compares what GetById returns with
				// the value just set.
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR checkGR = manager.GetById(originalGR.Id);
				//assert
				Assert.AreEqual(originalGR.UpdatedDate, checkGR.UpdatedDate);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		///<summary>
		///Test Delete
		///</summary>
		[Test]
		public void Delete()
		{
			try
			{
				//arrange
				TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GR gR = GetFirstGR();
				//act
				manager.Delete(gR);
				// gR.Id is read from the deleted object before the variable is replaced by the
				// GetById result, which must be null once the row is gone.
				gR = manager.GetById(gR.Id);
				//assert
				Assert.IsNull(gR);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
	}
}
