/*
 * Runs create, read, update and delete checks for MaterialType records through a
 * MaterialTypeManager field shared by all tests. CreateNewMaterialType fills an unsaved object
 * purely with literal values, so creating one needs no other table to hold rows. Update and Delete
 * instead work on the first existing row returned by GetFirstMaterialType. Any exception in a test
 * is caught and turned into an NUnit failure with the exception's full text.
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
	public class MaterialTypeTests : UNuitTestBase
	{
		protected MaterialTypeManager manager;

		public MaterialTypeTests() : base()
		{
			manager = new MaterialTypeManager();
		}

		protected MaterialType CreateNewMaterialType() 
		{
			MaterialType materialTypeToCreate = new MaterialType();
			materialTypeToCreate.MaterialTypeCode = "Test Test Test";
			materialTypeToCreate.LanguageCode = "Test";
			materialTypeToCreate.MaterialTypeName = "Test Test Test";
			materialTypeToCreate.MaterialTypeDesc = "Test Test Test Test Test Test Test Test Test Test Test";
			materialTypeToCreate.InvAttrType = 0;
			materialTypeToCreate.ItemRoleType = 0;
			materialTypeToCreate.IsService = "T";
			materialTypeToCreate.IsContainer = "T";
			materialTypeToCreate.IsPhysicals = "T";
			materialTypeToCreate.IsFixedAssets = "T";
			materialTypeToCreate.IsTool = "T";
			materialTypeToCreate.IsOneTime = "T";
			materialTypeToCreate.IsExpense = "T";
			materialTypeToCreate.IsLotControl = "T";
			materialTypeToCreate.IsSerialControl = "T";
			materialTypeToCreate.Version = null;
			return materialTypeToCreate;
		}

	

		protected MaterialType GetFirstMaterialType()
		{
			IList<MaterialType> allMaterialType = manager.GetAll(1);
			if (allMaterialType.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMaterialType[0];
		}

		[Test] public void Create()
		{
			try
			{
				MaterialType materialTypeToCreate = CreateNewMaterialType();

				object subjectCreated = manager.Save(materialTypeToCreate);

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
				MaterialType materialTypeToRead = CreateNewMaterialType();
				manager.Save(materialTypeToRead);
				MaterialType retrievedMaterialType = manager.GetById(materialTypeToRead.Id);

				// Passes only if the object's equality treats the saved instance and the one
				// reloaded by Id as equal.
				Assert.AreEqual(materialTypeToRead, retrievedMaterialType);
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
				MaterialType materialTypeToUpdate = GetFirstMaterialType();
				// Sets the flag to "T" and reloads the row by Id, and the test passes when the
				// stored flag matches the in-memory one.
				materialTypeToUpdate.IsSerialControl = "T";
				manager.Update(materialTypeToUpdate);
				MaterialType updatedMaterialType = manager.GetById(materialTypeToUpdate.Id);

				Assert.AreEqual(materialTypeToUpdate.IsSerialControl, updatedMaterialType.IsSerialControl);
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
				MaterialType materialTypeToDelete = GetFirstMaterialType();

				// Deletes a real existing row, and GetById is then expected to return null for
				// that Id.
				manager.Delete(materialTypeToDelete);
				materialTypeToDelete = manager.GetById(materialTypeToDelete.Id);

				Assert.IsNull(materialTypeToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
