/*
 * Exercises save, load by Id, update and delete for MenuLn records through the shared
 * MenuLnManager field. CreateNewMenuLn fills the text fields with literals. It links the new
 * object to the first existing user, as both creator and updater, and to the first existing menu,
 * so those tables need rows before Create or Read can pass. Update and Delete operate on whichever
 * MenuLn row GetAll(1) lists first.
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
	public class MenuLnTests : UNuitTestBase
	{
		protected MenuLnManager manager;

		public MenuLnTests() : base()
		{
			manager = new MenuLnManager();
		}

		protected MenuLn CreateNewMenuLn() 
		{
			MenuLn menuLnToCreate = new MenuLn();
			menuLnToCreate.LanguageCode = "Test";
			menuLnToCreate.MenuName = "Test Test Test Test Test Te";
			menuLnToCreate.MenuDesc = "Test Test ";
			{
				// The same first user is fetched twice, once for CreatedUser and once for
				// UpdatedUser, each time through a fresh UserManager.
				UserManager manager = new UserManager();
				menuLnToCreate.CreatedUser = manager.GetAll(1)[0];
			}
			{
				UserManager manager = new UserManager();
				menuLnToCreate.UpdatedUser = manager.GetAll(1)[0];
			}
			menuLnToCreate.CreatedDate = DateTime.Now;
			menuLnToCreate.UpdatedDate = DateTime.Now;
			menuLnToCreate.Version = null;
			{
				// Ties the new line to an existing Menu; an empty menu table makes [0] throw,
				// which the test's catch reports.
				MenuManager manager = new MenuManager();
				menuLnToCreate.Menu = manager.GetAll(1)[0];
			}return menuLnToCreate;
		}

	

		protected MenuLn GetFirstMenuLn()
		{
			IList<MenuLn> allMenuLn = manager.GetAll(1);
			if (allMenuLn.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMenuLn[0];
		}

		[Test] public void Create()
		{
			try
			{
				MenuLn menuLnToCreate = CreateNewMenuLn();

				object subjectCreated = manager.Save(menuLnToCreate);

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
				MenuLn menuLnToRead = CreateNewMenuLn();
				manager.Save(menuLnToRead);
				MenuLn retrievedMenuLn = manager.GetById(menuLnToRead.Id);

				Assert.AreEqual(menuLnToRead, retrievedMenuLn);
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
				MenuLn menuLnToUpdate = GetFirstMenuLn();
				// DateTime.Now is written and the row reloaded, so the assertion passes only if
				// the stored date comes back equal to the in-memory value.
				menuLnToUpdate.UpdatedDate = DateTime.Now;
				manager.Update(menuLnToUpdate);
				MenuLn updatedMenuLn = manager.GetById(menuLnToUpdate.Id);

				Assert.AreEqual(menuLnToUpdate.UpdatedDate, updatedMenuLn.UpdatedDate);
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
				MenuLn menuLnToDelete = GetFirstMenuLn();

				manager.Delete(menuLnToDelete);
				menuLnToDelete = manager.GetById(menuLnToDelete.Id);

				Assert.IsNull(menuLnToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
