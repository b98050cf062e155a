/*
 * Tests save, load, update and delete of Menu records through the shared MenuManager field.
 * CreateNewMenu builds an object whose user, entity, parent menu and resource links all come from
 * the first row of their tables. Because ParentMenu is taken from the menu table itself, creating
 * a menu here requires at least one menu to exist already. LoadParentTest reads a fixed menu's
 * parent and that parent's line for one language code via LINQ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class MenuTests : UNuitTestBase
	{
		protected MenuManager manager;

		public MenuTests() : base()
		{
			manager = new MenuManager();
		}

		protected Menu CreateNewMenu() 
		{
			Menu menuToCreate = new Menu();
			menuToCreate.ApplicationCode = "Tes";
			menuToCreate.MenuCode = "Test Test T";
			menuToCreate.URL = "Test Test ";
			menuToCreate.Status = 0;
			menuToCreate.Grade = 0;
			menuToCreate.IsBottom = "T";
			menuToCreate.Sequence = 92;
			{
				UserManager manager = new UserManager();
				menuToCreate.CreatedUser = manager.GetAll(1)[0];
			}
			{
				UserManager manager = new UserManager();
				menuToCreate.UpdatedUser = manager.GetAll(1)[0];
			}
			menuToCreate.CreatedDate = DateTime.Now;
			menuToCreate.UpdatedDate = DateTime.Now;
			menuToCreate.Version = null;
			{
				EntityManager manager = new EntityManager();
				menuToCreate.Entity = manager.GetAll(1)[0];
			}{
				// Uses the first existing menu as parent, so each menu built here hangs below that
				// row.
				MenuManager manager = new MenuManager();
				menuToCreate.ParentMenu = manager.GetAll(1)[0];
			}{
				ResourceManager manager = new ResourceManager();
				menuToCreate.Resource = manager.GetAll(1)[0];
			}return menuToCreate;
		}
		 
		public void LoadParentTest()
		{
			// Menu 14 must exist and have a parent, otherwise the ParentMenu dereferences throw.
			Menu thingonaly = manager.GetById(14);
			int id = thingonaly.ParentMenu.Id;
			// SingleOrDefault throws if the parent has more than one line with LanguageCode
			// "zh-CN". It returns null when there is none, in which case reading MenuName throws.
			string thing = thingonaly.ParentMenu.BaMenulns.SingleOrDefault(p => p.LanguageCode == "zh-CN").MenuName;
		}



		protected Menu GetFirstMenu()
		{
			IList<Menu> allMenu = manager.GetAll(1);
			if (allMenu.Count == 0) Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			return allMenu[0];
		}
		

		[Test] public void Create()
		{
			try
			{
				Menu menuToCreate = CreateNewMenu();

				object subjectCreated = manager.Save(menuToCreate);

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
				Menu menuToRead = CreateNewMenu();
				manager.Save(menuToRead);
				Menu retrievedMenu = manager.GetById(menuToRead.Id);

				Assert.AreEqual(menuToRead, retrievedMenu);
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
				Menu menuToUpdate = GetFirstMenu();
				menuToUpdate.UpdatedDate = DateTime.Now;
				manager.Update(menuToUpdate);
				Menu updatedMenu = manager.GetById(menuToUpdate.Id);

				Assert.AreEqual(menuToUpdate.UpdatedDate, updatedMenu.UpdatedDate);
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
				Menu menuToDelete = GetFirstMenu();

				manager.Delete(menuToDelete);
				menuToDelete = manager.GetById(menuToDelete.Id);

				Assert.IsNull(menuToDelete);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


	}
}
