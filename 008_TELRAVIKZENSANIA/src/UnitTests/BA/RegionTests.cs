/*
 * NUnit fixture checking create, read, update and delete of Region rows through one RegionManager.
 * CreateNewRegion builds an unsaved Region from literal codes with no links to other rows, so
 * creating one needs no seed data. Update and Delete work on the first existing row from
 * GetFirstRegion. Each test catches every exception and reports it through Assert.Fail.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class RegionTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected RegionManager manager;

		public RegionTests()
		{
			manager = new RegionManager();
		}

		protected Region CreateNewRegion()
		{
            return new Region()
                {
                    
                    RegionCode = "Tes",    // String
                    
                    CountryCode = "T",    // String
                    
                    LanguageCode = "Tes",    // String
                    
                    RegionName = "T",    // String
                    
                    Version = null    // Optimistic lock object is set to null by default.
                };
		}

		protected Region GetFirstRegion()
		{
			IList<Region> regions = manager.GetAll(1);
			// On an empty table Assert.Fail throws here; since every caller runs inside try/catch,
			// that failure is caught and reported again with its stack trace.
			if (regions.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return regions[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Region p = CreateNewRegion();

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
				Region p = CreateNewRegion();

				manager.Save(p);
				// CreateNewRegion never sets Id, so this lookup relies on Save assigning the key
				// to the saved object.
				Region p2 = manager.GetById(p.Id);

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
				Region p = GetFirstRegion();

				// Make a change.
				p.RegionName = "Test Test Test Test Test Test ";
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				Region p2 = manager.GetById(p.Id);
				// Only RegionName is compared after the reload; the other columns of the row are
				// not checked.
				Assert.AreEqual(p.RegionName, p2.RegionName);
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
                Region p = GetFirstRegion();
                // Deletes a real row; the next GetFirstRegion call returns another row, or fails
                // once the table is empty.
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
