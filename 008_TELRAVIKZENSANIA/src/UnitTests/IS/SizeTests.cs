/*
 * Database round-trip tests for Size through SizeManager. CreateNewSize builds an unsaved size
 * with fixed code, name and sort number, takes the first user row for both user fields, and
 * attaches it to the first SizeGroup row. Create and Read save such a new size; Update and Delete
 * act on the first stored size from GetFirstSize. Each test reports any caught exception, failed
 * assertions included, through Assert.Fail. All tests use one shared database, so inserted rows
 * stay and Delete removes the row the others fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	[TestFixture]
	public class SizeTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Created once in the constructor and used by every test in the fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager manager;

		public SizeTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size CreateNewSize()
		{
			TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size size = new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size();
			size.SizeCode = "Test Test Test";
			size.SizeName = "Test";
			size.SortNo = 76;
			// GetAll(1)[0] is indexed without a check, so the user table needs a row; both user
			// fields get that same first user.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			size.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			size.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			// Separate DateTime.Now reads, so CreatedDate and UpdatedDate may differ by a few
			// ticks.
			size.CreatedDate = System.DateTime.Now;
			size.UpdatedDate = System.DateTime.Now;
			size.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager ManagerSizeGroup = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager();
			// Links the new size to the first stored SizeGroup, so that table must also hold a
			// row.
			size.SizeGroup = ManagerSizeGroup.GetAll(1)[0];
			return size;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size GetFirstSize()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size> collection = manager.GetAll(1);

			// Assert.Fail throws, so an empty table stops the test here.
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size size = CreateNewSize();
				object savedObject = manager.Save(size);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size size = CreateNewSize();
				manager.Save(size);
				// Uses the Id that Save left on the object; AreEqual relies on the business
				// object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size loaded = manager.GetById(size.Id);
				Assert.AreEqual(size, loaded);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size size = GetFirstSize();
				size.UpdatedDate = System.DateTime.Now;
				manager.Update(size);
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size loaded = manager.GetById(size.Id);
				// Exact DateTime comparison, to the tick.
				Assert.AreEqual(size.UpdatedDate, loaded.UpdatedDate);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Size size = GetFirstSize();
				manager.Delete(size);
				// A null result from GetById shows the size was deleted.
				size = manager.GetById(size.Id);
				Assert.IsNull(size);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
