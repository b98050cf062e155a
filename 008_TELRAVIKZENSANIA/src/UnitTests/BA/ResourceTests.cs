/*
 * NUnit fixture exercising save, lookup, update and delete of Resource rows through a shared
 * ResourceManager. CreateNewResource fills literal fields, then links the new object to the first
 * existing Privilege and to the first existing Resource as its parent. Both tables therefore need
 * seed rows before Create or Read can run. Update and Delete act on the first stored resource, and
 * each test turns any exception into Assert.Fail.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class ResourceTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected ResourceManager manager;

		public ResourceTests()
		{
			manager = new ResourceManager();
		}

		protected Resource CreateNewResource()
		{
            Resource p = new Resource();
            
            p.ResourceCode = "Test Test Tes";    // String
            
            p.ResourceName = "Test Test Test Tes";    // String
            
            p.ResourceType = 0;    // Int32
            
            p.ResourceDesc = "Test Test ";    // String
            
            p.URI = "Test Test ";    // String
            
            p.Version = null;    // Optimistic lock object is set to null by default.
            
            PrivilegeManager privilegeManager = new PrivilegeManager();
            // Element [0] is read without a count check; an empty Privilege table makes this line
            // fail instead of reaching Save.
            p.Privilege = privilegeManager.GetAll(1)[0];
            
            ResourceManager parentResourceManager = new ResourceManager();
            // The parent is whatever row comes first from GetAll(1), which is the same request
            // GetFirstResource makes, not a row created by this fixture.
            p.ParentResource = parentResourceManager.GetAll(1)[0];

			return p;
		}

		protected Resource GetFirstResource()
		{
			IList<Resource> resources = manager.GetAll(1);
			if (resources.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return resources[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				Resource p = CreateNewResource();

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
				Resource p = CreateNewResource();

				manager.Save(p);
				Resource p2 = manager.GetById(p.Id);

				// AreEqual compares the two objects through Resource.Equals, not their fields one
				// by one.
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
				Resource p = GetFirstResource();

				// Make a change.
				p.URI = "Test Test ";
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				Resource p2 = manager.GetById(p.Id);
				Assert.AreEqual(p.URI, p2.URI);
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
                Resource p = GetFirstResource();
                // Deleting this first row also changes the parent that later CreateNewResource
                // calls link to, because both use the first row of GetAll(1).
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
