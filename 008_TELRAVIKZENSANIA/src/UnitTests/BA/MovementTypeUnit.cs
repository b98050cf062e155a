/*
 * Runs create, read, update and delete checks for MovementType records through the shared
 * MovementTypeManager field. CreateNewMovementType fills the code with 0 and the other fields with
 * literals, with no link to other tables. GetFirstMovementType provides the existing row that
 * Update and Delete need, and it fails the test when the table is empty. Each test catches any
 * exception and turns it into an NUnit failure carrying the full exception text.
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
	public class MovementTypeTests : UNuitTestBase
	{
		protected MovementTypeManager manager;

		public MovementTypeTests() : base()
		{
			manager = new MovementTypeManager();
		}

		protected MovementType CreateNewMovementType() 
		{
			MovementType movementTypeToCreate = new MovementType();
			// MMTypeCode is 0 on every call, so repeated Create and Read runs save objects with
			// the same code.
			movementTypeToCreate.MMTypeCode = 0;
			movementTypeToCreate.LanguageCode = "Te";
			movementTypeToCreate.MMTypeName = "Test Test Test Test Test Test";
			movementTypeToCreate.IOFlag = "T";
			movementTypeToCreate.ShortName = "T";
			return movementTypeToCreate;
		}

	

		protected MovementType GetFirstMovementType()
		{
			IList<MovementType> allMovementType = manager.GetAll(1);
			if (allMovementType.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMovementType[0];
		}

		[Test] public void Create()
		{
			try
			{
				MovementType movementTypeToCreate = CreateNewMovementType();

				object subjectCreated = manager.Save(movementTypeToCreate);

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
				MovementType movementTypeToRead = CreateNewMovementType();
				manager.Save(movementTypeToRead);
				MovementType retrievedMovementType = manager.GetById(movementTypeToRead.Id);

				Assert.AreEqual(movementTypeToRead, retrievedMovementType);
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
				MovementType movementTypeToUpdate = GetFirstMovementType();
				// Replaces ShortName on the first row and reloads it, and the test passes when the
				// stored name equals the in-memory one.
				movementTypeToUpdate.ShortName = "Test Test Test ";
				manager.Update(movementTypeToUpdate);
				MovementType updatedMovementType = manager.GetById(movementTypeToUpdate.Id);

				Assert.AreEqual(movementTypeToUpdate.ShortName, updatedMovementType.ShortName);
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
				MovementType movementTypeToDelete = GetFirstMovementType();

				// A real row is removed, and GetById returning null for its Id is the pass
				// condition.
				manager.Delete(movementTypeToDelete);
				movementTypeToDelete = manager.GetById(movementTypeToDelete.Id);

				Assert.IsNull(movementTypeToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
