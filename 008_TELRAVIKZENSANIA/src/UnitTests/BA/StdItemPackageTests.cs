/*
 * NUnit fixture checking create, read, update and delete of StdItemPackage rows through one
 * StdItemPackageManager. CreateNewStdItemPackage sets fixed numeric ids and the container type,
 * and stamps the created and updated dates with DateTime.Now. It takes the first existing User for
 * both user links, so the User table needs a row. Update and Delete act on the first stored
 * package, and each test turns any exception into Assert.Fail with its full text.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class StdItemPackageTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemPackageManager manager;

		public StdItemPackageTests()
		{
			manager = new StdItemPackageManager();
		}

		protected StdItemPackage CreateNewStdItemPackage()
		{
            StdItemPackage p = new StdItemPackage();
            
            // StdItemID and ContainerID are plain numbers rather than objects loaded from their
            // tables, so nothing here checks that rows with these ids exist.
            p.StdItemID = 12;    // Int64
            
            p.ContainerType = 0;    // Int32
            
            p.ContainerID = 28;    // Int64
            
            UserManager updatedUserManager = new UserManager();
            // Element [0] is read without a count check; an empty User table makes
            // CreateNewStdItemPackage fail here.
            p.UpdatedUser = updatedUserManager.GetAll(1)[0];
            
            UserManager createdUserManager = new UserManager();
            p.CreatedUser = createdUserManager.GetAll(1)[0];
            
            
                
                    p.CreatedDate = DateTime.Now;
                
                    p.UpdatedDate = DateTime.Now;
                
            
            p.Version = null;    // Optimistic lock object is set to null by default.

			return p;
		}

		protected StdItemPackage GetFirstStdItemPackage()
		{
			IList<StdItemPackage> stditempackages = manager.GetAll(1);
			if (stditempackages.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return stditempackages[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				StdItemPackage p = CreateNewStdItemPackage();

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
				StdItemPackage p = CreateNewStdItemPackage();

				manager.Save(p);
				// The lookup by p.Id relies on Save writing the stored key back onto p.
				StdItemPackage p2 = manager.GetById(p.Id);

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
				StdItemPackage p = GetFirstStdItemPackage();

				// Make a change.
				p.UpdatedDate = DateTime.Now;
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				StdItemPackage p2 = manager.GetById(p.Id);
				// Passes only if the DateTime.Now value survives storage and reload unchanged.
				Assert.AreEqual(p.UpdatedDate, p2.UpdatedDate);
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
                StdItemPackage p = GetFirstStdItemPackage();
                // Deletes the first stored package, so later GetFirstStdItemPackage calls return a
                // different row or none.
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
