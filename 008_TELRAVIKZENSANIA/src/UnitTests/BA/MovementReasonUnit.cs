/*
 * Exercises save, load by Id, update and delete for MovementReason records through the shared
 * MovementReasonManager field. CreateNewMovementReason fills the codes with 0 and the text with
 * literals, links to no other table and sets no Version. Update and Delete work on the first row
 * GetAll(1) returns, which GetFirstMovementReason requires to exist.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class MovementReasonTests : UNuitTestBase
	{
		protected MovementReasonManager manager;

		public MovementReasonTests() : base()
		{
			manager = new MovementReasonManager();
		}

		protected MovementReason CreateNewMovementReason() 
		{
			MovementReason movementReasonToCreate = new MovementReason();
			// All three codes are 0 on every call, so Create and Read save objects with identical
			// codes.
			movementReasonToCreate.DocTypeCode = 0;
			movementReasonToCreate.MMTypeCode = 0;
			movementReasonToCreate.MMReasonCode = 0;
			movementReasonToCreate.LanguageCode = "Te";
			movementReasonToCreate.MMReasonName = "Test Test Test ";
			movementReasonToCreate.MMReasonDesc = "Test Test Te";
			movementReasonToCreate.Status = 0;
			return movementReasonToCreate;
		}

	

		protected MovementReason GetFirstMovementReason()
		{
			IList<MovementReason> allMovementReason = manager.GetAll(1);
			if (allMovementReason.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMovementReason[0];
		}

		[Test] public void Create()
		{
			try
			{
				MovementReason movementReasonToCreate = CreateNewMovementReason();

				object subjectCreated = manager.Save(movementReasonToCreate);

				Assert.IsNotNull(subjectCreated);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Read()
		{
			try
			{
				MovementReason movementReasonToRead = CreateNewMovementReason();
				manager.Save(movementReasonToRead);
				MovementReason retrievedMovementReason = manager.GetById(movementReasonToRead.Id);

				// The assertion relies on the object's equality to match the saved instance with
				// the reloaded one.
				Assert.AreEqual(movementReasonToRead, retrievedMovementReason);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Update()
		{
			try
			{
				MovementReason movementReasonToUpdate = GetFirstMovementReason();
				// Writes 0 to Status and reloads the row, and the check compares the in-memory
				// Status with the stored one.
				movementReasonToUpdate.Status = 0;
				manager.Update(movementReasonToUpdate);
				MovementReason updatedMovementReason = manager.GetById(movementReasonToUpdate.Id);

				Assert.AreEqual(movementReasonToUpdate.Status, updatedMovementReason.Status);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test] public void Delete()
		{
			try
			{
				MovementReason movementReasonToDelete = GetFirstMovementReason();

				// Deletes the first existing reason and then expects GetById to give null for its
				// Id.
				manager.Delete(movementReasonToDelete);
				movementReasonToDelete = manager.GetById(movementReasonToDelete.Id);

				Assert.IsNull(movementReasonToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
