/*
 * NUnit fixture checking create, read, update and delete of Status rows through one StatusManager.
 * CreateNewStatus builds an unsaved Status from literal code, text and language values. Update and
 * Delete change the first stored row found by GetFirstStatus, so the table needs at least one row.
 * Each test wraps its steps in try/catch and reports any exception through Assert.Fail.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class StatusTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StatusManager manager;

		public StatusTests()
		{
			manager = new StatusManager();
		}

		protected Status CreateNewStatus()
		{
            // Built fresh on each call with literal values and no related rows, so Create and Read
            // need no seed data in other tables.
            return new Status()
                {
                    
                    StatusCode = 14,    // Int32
                    
                    StatusName = "Te",    // String
                    
                    StatusDesc = "Test ",    // String
                    
                    LanguageCode = "Te",    // String
                    
                    Version = null    // Optimistic lock object is set to null by default.
                };
		}

		protected Status GetFirstStatus()
		{
			IList<Status> statuss = manager.GetAll(1);
			// With no rows the helper fails the test before Update or Delete can index into the
			// list.
			if (statuss.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return statuss[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Status p = CreateNewStatus();

				Object o = manager.Save(p);
				Assert.IsNotNull(o);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				Status p = CreateNewStatus();

				manager.Save(p);
				Status p2 = manager.GetById(p.Id);

				// The result rests on Status.Equals, since AreEqual compares the saved object with
				// the reloaded one.
				Assert.AreEqual(p, p2);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test]
		public void Update()
		{
			try
			{
				Status p = GetFirstStatus();

				// Make a change.
				p.LanguageCode = "Test";
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				Status p2 = manager.GetById(p.Id);
				// Only LanguageCode is compared after the reload; the other fields are not
				// checked.
				Assert.AreEqual(p.LanguageCode, p2.LanguageCode);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test]
		public void Delete()
		{
			try
			{
                Status p = GetFirstStatus();
                // Removes the first stored status, so the next GetFirstStatus call sees a
                // different row or an empty table.
                manager.Delete(p);

				p = manager.GetById(p.Id);
				Assert.IsNull(p);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
