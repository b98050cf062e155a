/*
 * Runs create, read, update and delete checks for Module records through a ModuleManager field
 * shared by the tests. CreateNewModule builds a standalone object from literal codes and a name,
 * so it needs no other table. Update and Delete act on the first row GetFirstModule finds. Any
 * exception is caught and reported as an NUnit failure with its full text.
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
	public class ModuleTests : UNuitTestBase
	{
		protected ModuleManager manager;

		public ModuleTests() : base()
		{
			manager = new ModuleManager();
		}

		protected Module CreateNewModule() 
		{
			Module moduleToCreate = new Module();
			moduleToCreate.ApplicationCode = "T";
			moduleToCreate.ModuleCode = "Test T";
			moduleToCreate.ModuleName = "Test Test Test Test Test Test";
			moduleToCreate.Version = null;
			return moduleToCreate;
		}

	

		protected Module GetFirstModule()
		{
			IList<Module> allModule = manager.GetAll(1);
			if (allModule.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allModule[0];
		}

		[Test] public void Create()
		{
			try
			{
				Module moduleToCreate = CreateNewModule();

				object subjectCreated = manager.Save(moduleToCreate);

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
				Module moduleToRead = CreateNewModule();
				manager.Save(moduleToRead);
				Module retrievedModule = manager.GetById(moduleToRead.Id);

				Assert.AreEqual(moduleToRead, retrievedModule);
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
				Module moduleToUpdate = GetFirstModule();
				// Writes a new name to the first row and reloads it, so the check passes when the
				// stored name matches the in-memory one.
				moduleToUpdate.ModuleName = "Test Test Test Test ";
				manager.Update(moduleToUpdate);
				Module updatedModule = manager.GetById(moduleToUpdate.Id);

				Assert.AreEqual(moduleToUpdate.ModuleName, updatedModule.ModuleName);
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
				Module moduleToDelete = GetFirstModule();

				// Removes that existing row for good, and a null from GetById afterwards is the
				// pass condition.
				manager.Delete(moduleToDelete);
				moduleToDelete = manager.GetById(moduleToDelete.Id);

				Assert.IsNull(moduleToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
