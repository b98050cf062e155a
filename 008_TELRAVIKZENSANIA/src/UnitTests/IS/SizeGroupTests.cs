/*
 * Database round-trip tests for SizeGroup through SizeGroupManager. CreateNewSizeGroup builds an
 * unsaved group with fixed code and name and uses the first user row for both CreatedUser and
 * UpdatedUser. Create and Read save such a new group, while Update and Delete act on the first
 * stored group from GetFirstSizeGroup. Any exception in a test, a failed assertion included, is
 * caught and reported through Assert.Fail. All tests share one database, so new rows stay, and
 * Delete removes the row the other tests fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	[TestFixture]
	public class SizeGroupTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Made in the constructor and shared by all tests in the fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager manager;

		public SizeGroupTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup CreateNewSizeGroup()
		{
			TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup sizegroup = new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup();
			sizegroup.SizeGroupCode = "Test Test Te";
			sizegroup.SizeGroupName = "Test Test Test Te";
			// Both user links take element [0] of GetAll(1) without a check, so the user table
			// must already contain a row.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			sizegroup.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			sizegroup.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			// Two separate DateTime.Now calls, so the dates may differ slightly.
			sizegroup.CreatedDate = System.DateTime.Now;
			sizegroup.UpdatedDate = System.DateTime.Now;
			sizegroup.Version = null;
			return sizegroup;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup GetFirstSizeGroup()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup> collection = manager.GetAll(1);

			// Assert.Fail throws, so an empty table ends the test before the index below.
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup sizegroup = CreateNewSizeGroup();
				object savedObject = manager.Save(sizegroup);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup sizegroup = CreateNewSizeGroup();
				manager.Save(sizegroup);
				// The lookup uses the Id that Save left on the object; equality follows the
				// business object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup loaded = manager.GetById(sizegroup.Id);
				Assert.AreEqual(sizegroup, loaded);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup sizegroup = GetFirstSizeGroup();
				sizegroup.UpdatedDate = System.DateTime.Now;
				manager.Update(sizegroup);
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup loaded = manager.GetById(sizegroup.Id);
				// Compares the sent and reloaded dates exactly, to the tick.
				Assert.AreEqual(sizegroup.UpdatedDate, loaded.UpdatedDate);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup sizegroup = GetFirstSizeGroup();
				manager.Delete(sizegroup);
				// GetById must return null once the group has been deleted.
				sizegroup = manager.GetById(sizegroup.Id);
				Assert.IsNull(sizegroup);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
