/*
 * Tests PrivilegeManager's save, load, update and delete on Privilege records. A new privilege
 * gets a fixed code, type and name, and its parent is the first privilege already stored, taken
 * through a second manager of the same type. Create and Read save such privileges. Update renames
 * the first stored privilege and compares the reload. Delete removes that privilege and expects
 * GetById to return null. So the privilege table must hold a row before any test runs.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    using System;
    using System.Collections.Generic;
    using NUnit.Framework;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	using TELRAVIK.Framework.DataAccess;

    [TestFixture]
    public class PrivilegeTests : UNuitTestBase
    {
        /// <summary>
        /// Set in the constructor; a separate PrivilegeManager is still created inside the builder
        /// for the parent lookup.
        /// </summary>
        protected PrivilegeManager manager;

        public PrivilegeTests()
        {
            manager = new PrivilegeManager();
        }

        protected Privilege CreateNewPrivilege()
        {
            Privilege privilege = new Privilege();
            privilege.PrivilegeCode = "Test Test T";
            privilege.PrivilegeType = 0;
            privilege.PrivilegeName = "Test Test Test Test Test Test T";
            privilege.Version = null;
            PrivilegeManager parentManager = new PrivilegeManager();
            // The parent is the first privilege in the table, so creating a privilege needs one
            // already stored.
            privilege.ParentPrivPrivilege = parentManager.GetAll(1)[0];
            return privilege;
        }

        protected Privilege GetFirstPrivilege()
        {
            IList<Privilege> privileges = manager.GetAll(1);
            if (privileges.Count == 0)
            {
                // A failure here inside a test's try block is caught and reported again with its
                // full text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return privileges[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Privilege privilege = CreateNewPrivilege();
                // Any non-null return from Save is taken as success.
                object result = manager.Save(privilege);
                Assert.IsNotNull(result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                Privilege privilege = CreateNewPrivilege();
                manager.Save(privilege);
                Privilege loaded = manager.GetById(privilege.Id);
                // Compares saved and reloaded privileges through Privilege's Equals.
                Assert.AreEqual(privilege, loaded);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                Privilege privilege = GetFirstPrivilege();
                // Renames the first privilege to a short fixed value, then checks the reload
                // carries it.
                privilege.PrivilegeName = "Tes";
                manager.Update(privilege);
                Privilege loaded = manager.GetById(privilege.Id);
                // The object casts make NUnit compare the two names as objects.
                Assert.AreEqual((object)privilege.PrivilegeName, (object)loaded.PrivilegeName);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                Privilege privilege = GetFirstPrivilege();
                // Deletes the first stored privilege, which the builder also uses as a parent.
                manager.Delete(privilege);
                privilege = manager.GetById(privilege.Id);
                Assert.IsNull(privilege);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
