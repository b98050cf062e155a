/*
 * Runs database-backed create, read, update and delete checks for InvSummary records through an
 * InvSummaryManager that the constructor builds and all four tests share. Create and Read build a
 * fresh object with CreateNewInvSummary. That helper fills in fixed values and takes the first row
 * of the user, entity, item, standard item and storage area tables for its references, so none of
 * those tables may be empty. Update and Delete work on the first stored InvSummary row, which
 * GetFirstInvSummary returns. Every test wraps its body in try/catch and turns any exception into
 * Assert.Fail with the exception's full text.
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
	/// NUnit Test for business object InvSummary
	/// </summary>
	[TestFixture]
	public class InvSummaryTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// The constructor creates this once per fixture instance, so every test reads and writes
		/// through the same manager object.
		/// </summary>
		protected InvSummaryManager manager;

		public InvSummaryTests()
		{
			manager = new InvSummaryManager();
		}

		#endregion		

		#region Utilities

		/// <summary>
		/// Builds an unsaved InvSummary whose Id is set to 5, and Read looks the saved record up by
		/// the object's Id. Each reference property takes element [0] of a GetAll(1) call on its
		/// own manager, so the helper fails if any of those tables returns no rows.
		/// </summary>
		protected InvSummary CreateNewInvSummary()
		{
			InvSummary newInvSummary = new InvSummary();
		    newInvSummary.Id = 5;
            newInvSummary.LotNo = "Test Test Test Test Test Test ";
            newInvSummary.LocationCode = "Test T";
            newInvSummary.CheckInDate = DateTime.Now;
            newInvSummary.Comments = "Test Test Test Test Test Test Test Test Test Te";
            newInvSummary.InQty = (decimal)32;
            newInvSummary.OutQty = (decimal)3;
            newInvSummary.BalanceQty = (decimal)46;
            newInvSummary.DocTypeCode = 0;
            newInvSummary.DocumentCode = "Test Test Test ";
            newInvSummary.DocumentID = 60;
            newInvSummary.DocumentDetailID = 35;
            newInvSummary.MMTypeCode = 0;
            // CreatedUser and UpdatedUser each come from a separate UserManager and a separate
            // query, and each takes the first row returned.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvSummary.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvSummary.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newInvSummary.CreatedDate = DateTime.Now;
            newInvSummary.UpdatedDate = DateTime.Now;
            // Version starts as null on this new, unsaved record.
            newInvSummary.Version = null;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager eEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newInvSummary.Entity = eEntitymanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager iItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            newInvSummary.Item = iItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager sStdItemmanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            newInvSummary.StdItem = sStdItemmanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager sStorageAreamanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            newInvSummary.StorageArea = sStorageAreamanager.GetAll(1)[0];

			return newInvSummary;
		}

		/// <summary>
		/// Gets(reads) the first of InvSummary from Data Base
		/// </summary>
		protected InvSummary GetFirstInvSummary(){
			// If the list is empty, Assert.Fail throws, so the return below only runs when there
			// is at least one row.
			IList <InvSummary> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of InvSummary and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				InvSummary newInvSummary = CreateNewInvSummary();

				// Save's return value is the only thing checked, and any non-null id passes.
				object id = manager.Save(newInvSummary);
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// Catches every exception, including NUnit assertion exceptions thrown inside the
				// try. It reports each one with its type, message and stack trace through
				// e.ToString().
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of InvSummary and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				InvSummary newInvSummary = CreateNewInvSummary();
				manager.Save(newInvSummary);

				InvSummary dbInvSummary = manager.GetById(newInvSummary.Id);
				// NUnit compares these two objects with InvSummary's own Equals, which decides
				// whether the saved and reloaded records match.
				Assert.AreEqual(newInvSummary, dbInvSummary);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in InvSummary
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				InvSummary newInvSummary = GetFirstInvSummary();
				// Only UpdatedDate changes, so the test checks that this one field survives the
				// trip through Update and GetById.
				newInvSummary.UpdatedDate = DateTime.Now;
				manager.Update(newInvSummary);

				InvSummary dbInvSummary = manager.GetById(newInvSummary.Id);
				Assert.AreEqual(newInvSummary.UpdatedDate, dbInvSummary.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first InvSummary and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				InvSummary InvSummary = GetFirstInvSummary();
				// Deletes a real row from the table, so afterwards GetAll(1) may return a
				// different first row, or none.
				manager.Delete(InvSummary);

				// The Id argument is read from the deleted object before the variable is
				// overwritten with the lookup result. That result must be null for the test to
				// pass.
				InvSummary = manager.GetById(InvSummary.Id);
				Assert.IsNull(InvSummary);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
