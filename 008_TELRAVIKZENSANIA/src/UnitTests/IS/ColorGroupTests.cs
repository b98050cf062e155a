/*
 * Database round-trip tests for ColorGroup through ColorGroupManager. CreateNewColorGroup builds
 * an unsaved group with fixed code and name and links it to the first user row for both
 * CreatedUser and UpdatedUser. Create and Read save such a new group, while Update and Delete act
 * on the first stored group from GetFirstColorGroup. Any exception in a test, a failed assertion
 * included, is caught and reported through Assert.Fail. All tests share one database, so saved
 * rows stay and Delete removes the row the others fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	[TestFixture]
	public class ColorGroupTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Built in the constructor and shared by all tests of the fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorGroupManager manager;

		public ColorGroupTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorGroupManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup CreateNewColorGroup()
		{
			TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup colorgroup = new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup();
			colorgroup.ColorGroupCode = "Te";
			colorgroup.ColorGroupName = "Test Test Test Test";
			// Both user links are GetAll(1)[0] from separate UserManager instances, so the user
			// table needs a row and both fields get the same first user.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			colorgroup.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			colorgroup.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			// Two separate DateTime.Now calls, so the two dates can differ slightly.
			colorgroup.CreatedDate = System.DateTime.Now;
			colorgroup.UpdatedDate = System.DateTime.Now;
			colorgroup.Version = null;
			return colorgroup;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup GetFirstColorGroup()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup> collection = manager.GetAll(1);

			// Assert.Fail throws, so an empty table ends the test here.
			if(collection.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return collection[0];
		}

		[Test()]
		public void Create()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup colorgroup = CreateNewColorGroup();
				object savedObject = manager.Save(colorgroup);
				Assert.IsNotNull(savedObject);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Read()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup colorgroup = CreateNewColorGroup();
				manager.Save(colorgroup);
				// The lookup uses the Id that Save set on the object; AreEqual goes through the
				// business object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup loaded = manager.GetById(colorgroup.Id);
				Assert.AreEqual(colorgroup, loaded);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Update()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup colorgroup = GetFirstColorGroup();
				colorgroup.UpdatedDate = System.DateTime.Now;
				manager.Update(colorgroup);
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup loaded = manager.GetById(colorgroup.Id);
				// Exact, tick-level comparison of the date sent with Update and the date read
				// back.
				Assert.AreEqual(colorgroup.UpdatedDate, loaded.UpdatedDate);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Delete()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.ColorGroup colorgroup = GetFirstColorGroup();
				manager.Delete(colorgroup);
				// A null result from GetById confirms the delete.
				colorgroup = manager.GetById(colorgroup.Id);
				Assert.IsNull(colorgroup);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
