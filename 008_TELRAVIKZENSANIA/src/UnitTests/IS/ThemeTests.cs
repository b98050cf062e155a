/*
 * Tests ThemeManager with save, read, update and delete on Theme objects, sharing one manager made
 * in the constructor. CreateNewTheme builds an unsaved theme with BGID 51, a code, name and
 * description, audit users from UserManager and current dates. GetFirstTheme supplies the stored
 * row that Update and Delete act on. Failures of any kind inside the tests end in Assert.Fail with
 * the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Collections;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	/// <summary>
	/// Summary description for ThemeManagerTests
	/// </summary>
	[TestFixture]
	public class ThemeTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected ThemeManager manager;
		public ThemeTests() : base()
		{
			manager = new ThemeManager();
		}
		protected Theme CreateNewTheme()
		{
			Theme obj = new Theme();
			obj.BGID		= 51;
			obj.ThemeCode		= "Test Test Test";
			obj.ThemeName		= "Test Test Test Test ";
			obj.ThemeDesc		= "Test Test Test Test T";
			// Element [0] of GetAll(1) is read for each audit user, so a user row must exist.
			UserManager UpdatedUserManager = new UserManager();
			obj.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
			UserManager CreatedUserManager = new UserManager();
			obj.CreatedUser = CreatedUserManager.GetAll(1)[0];
			obj.CreatedDate		= System.DateTime.Now;
			obj.UpdatedDate		= System.DateTime.Now;
			obj.Version		= null;
			return obj;
		}

		protected Theme GetFirstTheme()
		{
			IList<Theme> objects = manager.GetAll(1);
			
			// An empty theme table fails the calling test here instead of returning.
			if(objects.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return objects[0];
		}

		#region Test methods
		[Test]
		public void Create()
		{
			try
			{
				Theme obj = CreateNewTheme();
			
			    object id = manager.Save(obj);
			
				Assert.IsNotNull(id);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				Theme obj1 = CreateNewTheme();
			
			    manager.Save(obj1);
			
				// The factory never gives Theme an Id, so this reads back by the Id obj1 holds
				// after Save.
				Theme obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1, obj2); // Technically, they're not "Equal", but we want to know if all the internal values are equal
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Update()
		{
			try
			{
				Theme obj1 = GetFirstTheme();
				obj1.UpdatedDate	= System.DateTime.Now;
				
				manager.Update(obj1);
				
				Theme obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1.UpdatedDate, obj2.UpdatedDate);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Delete()
		{
			try
			{
				Theme obj = GetFirstTheme();
				
				// The row removed is the first GetAll(1) row, so Update and Delete in later runs
				// see a different row or none.
				manager.Delete(obj);
				
				obj = manager.GetById(obj.Id);
				
				Assert.IsNull(obj);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
		#endregion
	}
}
