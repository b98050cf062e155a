/*
 * NUnit fixture testing create, read, update and delete of Role rows through one RoleManager
 * instance. CreateNewRole sets literal text and status and stamps both dates with DateTime.Now. It
 * links the role to the first existing User, as creator and as updater, and to the first existing
 * Entity, so those tables must hold rows. Update and Delete use the first stored role from
 * GetFirstRole. Any exception in a test, including an assertion failure thrown inside the try, is
 * caught and reported again as Assert.Fail with the full exception text.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class RoleTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected RoleManager manager;

		public RoleTests()
		{
			manager = new RoleManager();
		}

		protected Role CreateNewRole()
		{
            Role p = new Role();
            
            p.RoleCode = "Test Tes";    // String
            
            p.RoleName = "Test Test Test Test ";    // String
            
            p.RoleDesc = "Test Test ";    // String
            
            p.Status = 0;    // Int32
            
            // The creator and the updater are each fetched by the same GetAll(1) request on a
            // separate UserManager, taking element [0] both times.
            UserManager createdUserManager = new UserManager();
            p.CreatedUser = createdUserManager.GetAll(1)[0];
            
            UserManager updatedUserManager = new UserManager();
            p.UpdatedUser = updatedUserManager.GetAll(1)[0];
            
            
                
                    p.CreatedDate = DateTime.Now;
                
                    p.UpdatedDate = DateTime.Now;
                
            
            p.Version = null;    // Optimistic lock object is set to null by default.
            
            EntityManager entityManager = new EntityManager();
            // An empty Entity table makes this index fail, and Create or Read reports it through
            // its catch block.
            p.Entity = entityManager.GetAll(1)[0];

			return p;
		}

		protected Role GetFirstRole()
		{
			IList<Role> roles = manager.GetAll(1);
			if (roles.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return roles[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Role p = CreateNewRole();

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
				Role p = CreateNewRole();

				manager.Save(p);
				// Finding the row by p.Id relies on Save having written the stored key back to p.
				Role p2 = manager.GetById(p.Id);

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
				Role p = GetFirstRole();

				// Make a change.
				p.UpdatedDate = DateTime.Now;
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				Role p2 = manager.GetById(p.Id);
				// Passes only if the DateTime.Now stamp comes back from the save and reload with
				// full precision.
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
                Role p = GetFirstRole();
                // Deleting the first role changes which row the next GetFirstRole call returns.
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
