/*
 * Runs create, read, update and delete tests for InvTransfer headers against the database through
 * an InvTransferManager shared by the fixture. CreateNewInvTransfer sets fixed codes, dates,
 * status values and a print count. It then fills the Entity, FromEntity, PartnerEntity and
 * ToEntity references from the first entity row, and the from and to storage areas from the first
 * storage area row. Create and Read save such a new header, while Update and Delete use the first
 * stored InvTransfer returned by GetFirstInvTransfer. Any exception, including a failed assertion,
 * ends up in Assert.Fail with its full text.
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
	/// NUnit Test for business object InvTransfer
	/// </summary>
	[TestFixture]
	public class InvTransferTests : UNuitTestBase
	{		
		#region Variable Definition

		/// <summary>
		/// The constructor creates this manager, and all tests of this fixture instance share it.
		/// </summary>
		protected InvTransferManager manager;

		public InvTransferTests()
		{
			manager = new InvTransferManager();
		}

		#endregion		

		#region Utilities

		/// <summary>
		/// No Id is set here, so Read relies on whatever Id the object holds once Save has run.
		/// </summary>
		protected InvTransfer CreateNewInvTransfer()
		{
			InvTransfer newInvTransfer = new InvTransfer();
            newInvTransfer.InvTransferCode = "Test Te";
            newInvTransfer.DocumentDate = DateTime.Now;
            newInvTransfer.PostDate = DateTime.Now;
            newInvTransfer.MMTypeCode = 0;
            newInvTransfer.TransferReason = 0;
            // IsOneStep is a string property, set here to "T".
            newInvTransfer.IsOneStep = "T";
            newInvTransfer.Comments = "Test Test Test Test Test Test Tes";
            newInvTransfer.Status = 0;
            newInvTransfer.PrintNum = 48;
            // Each reference below is element [0] of GetAll(1) on its own manager, so an empty
            // user, entity or storage area table makes this helper throw.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uCreatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransfer.CreatedUser = uCreatedUsermanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager uUpdatedUsermanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newInvTransfer.UpdatedUser = uUpdatedUsermanager.GetAll(1)[0];
            newInvTransfer.CreatedDate = DateTime.Now;
            newInvTransfer.UpdatedDate = DateTime.Now;
            newInvTransfer.Version = null;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager eEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newInvTransfer.Entity = eEntitymanager.GetAll(1)[0];
            // FromEntity, PartnerEntity and ToEntity each use a new EntityManager and take the
            // first row, just as Entity does. All four can therefore point at the same record.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager eFromEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newInvTransfer.FromEntity = eFromEntitymanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager ePartnerEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newInvTransfer.PartnerEntity = ePartnerEntitymanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager eToEntitymanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            newInvTransfer.ToEntity = eToEntitymanager.GetAll(1)[0];
            // Both the source and the destination storage area come from the first storage area
            // row, so the transfer built here can have the same area at both ends.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager sFromStorageAreamanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            newInvTransfer.FromStorageArea = sFromStorageAreamanager.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager sToStorageAreamanager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            newInvTransfer.ToStorageArea = sToStorageAreamanager.GetAll(1)[0];

			return newInvTransfer;
		}

		/// <summary>
		/// Gets(reads) the first of InvTransfer from Data Base
		/// </summary>
		protected InvTransfer GetFirstInvTransfer(){
			// An empty list triggers Assert.Fail, which throws before t[0] is indexed.
			IList <InvTransfer> t = manager.GetAll(1);
			if (t.Count==0){
				Assert.Fail ("All tables must have at least one row for unit tests to succeed.");
			}
			return t[0];
		}

		#endregion

		#region Tests

		/// <summary>
		/// Test to create a new row of InvTransfer and save it to Data Base
		/// </summary>
		[Test] public void Create()
		{
			try
			{
				InvTransfer newInvTransfer = CreateNewInvTransfer();

				// The test only requires Save to return a non-null id.
				object id = manager.Save(newInvTransfer);
				Assert.IsNotNull(id);
			}
			catch (Exception e)
			{
				// e.ToString() carries the exception type, message and stack trace into the test
				// failure.
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to creat and save a new row of InvTransfer and then read it to compare
		/// </summary>
		[Test] public void Read()
		{
			try
			{
				InvTransfer newInvTransfer = CreateNewInvTransfer();
				manager.Save(newInvTransfer);

				InvTransfer dbInvTransfer = manager.GetById(newInvTransfer.Id);
				// NUnit uses InvTransfer's Equals to compare the saved object with the one read
				// back.
				Assert.AreEqual(newInvTransfer, dbInvTransfer);

			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		/// <summary>
		/// Test to update the first object in InvTransfer
		/// </summary>
		[Test] public void Update()
		{
			try
			{
				InvTransfer newInvTransfer = GetFirstInvTransfer();
				// UpdatedDate is the only field changed, and it is the only one checked after the
				// reload.
				newInvTransfer.UpdatedDate = DateTime.Now;
				manager.Update(newInvTransfer);

				InvTransfer dbInvTransfer = manager.GetById(newInvTransfer.Id);
				Assert.AreEqual(newInvTransfer.UpdatedDate, dbInvTransfer.UpdatedDate);
			}
			catch (Exception e)
			{
				Assert.Fail (e.ToString());
			}
		}

		/// <summary>
		/// Test to delete the first InvTransfer and then try to read it.
		/// </summary>
		[Test] public void Delete()
		{
			try
			{
				InvTransfer InvTransfer = GetFirstInvTransfer();
				// Deletes the first stored InvTransfer, which is also the row that the detail and
				// allocation helpers pick up as their parent transfer while it is the first row.
				manager.Delete(InvTransfer);

				// The deleted object's Id is read before the variable is replaced by the lookup
				// result, which must be null.
				InvTransfer = manager.GetById(InvTransfer.Id);
				Assert.IsNull(InvTransfer);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		#endregion
	}
}
