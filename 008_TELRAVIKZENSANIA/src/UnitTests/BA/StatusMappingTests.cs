/*
 * NUnit fixture that saves, reloads, updates and deletes StatusMapping rows through a shared
 * StatusMappingManager. The object built by CreateNewStatusMapping holds only two integer codes
 * and the version field, with no links to other rows. Update and Delete operate on the first row
 * returned by GetFirstStatusMapping, so the table needs seed data. Every test converts any
 * exception into Assert.Fail.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class StatusMappingTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StatusMappingManager manager;

		public StatusMappingTests()
		{
			manager = new StatusMappingManager();
		}

		protected StatusMapping CreateNewStatusMapping()
		{
            // Each call returns a new object with the same codes, so Create and Read each save
            // their own copy; Read then relies on Save assigning p.Id.
            return new StatusMapping()
                {
                    
                    StatusCode = 51,    // Int32
                    
                    DocTypeCode = 52,    // Int32
                    
                    Version = null    // Optimistic lock object is set to null by default.
                };
		}

		protected StatusMapping GetFirstStatusMapping()
		{
			IList<StatusMapping> statusmappings = manager.GetAll(1);
			if (statusmappings.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return statusmappings[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				StatusMapping p = CreateNewStatusMapping();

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
				StatusMapping p = CreateNewStatusMapping();

				manager.Save(p);
				StatusMapping p2 = manager.GetById(p.Id);

				// Passes only if StatusMapping.Equals treats the reloaded object as equal to the
				// one that was saved.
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
				StatusMapping p = GetFirstStatusMapping();

				// Make a change.
				p.DocTypeCode = 35;
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				StatusMapping p2 = manager.GetById(p.Id);
				// Only DocTypeCode is compared after the reload; StatusCode is not checked.
				Assert.AreEqual(p.DocTypeCode, p2.DocTypeCode);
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
                StatusMapping p = GetFirstStatusMapping();
                // Deletes the row GetFirstStatusMapping found, and the test then expects GetById
                // to return null for the missing key rather than throw.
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
