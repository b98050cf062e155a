/*
 * Runs NUnit create, read, update and delete checks for Department through a shared
 * DepartmentManager. CreateNewDepartment fills filler text, zero codes and a hand-set CCID of 14.
 * It links the first stored User as creator and updater, and the first stored BA Entity as both
 * Entity and BGEntity. Update and Delete use the first stored department, and each test turns any
 * exception into Assert.Fail with its text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.HR
{
    [TestFixture]
    public class DepartmentTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected DepartmentManager manager;

        public DepartmentTests()
		{
			manager = new DepartmentManager();
		}

        protected Department CreateNewDepartment()
		{
			Department entity = new Department();            
            entity.DeptCode = "Test Test Tes";
            entity.DeptName = "Test Test ";
            entity.DeptDesc = "Test Test Test Test Test Test Test Test Test Test Test ";
            entity.GLGroupCode = ((int)(0));
            // CCID is nullable; here it gets a fixed 14 rather than a looked-up row.
            entity.CCID = ((System.Nullable<int>)(14));
            entity.Status = ((int)(0));
            entity.LevelCode = "Test Test ";
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager CreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.CreatedUser = CreatedUser.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.UpdatedUser = UpdatedUser.GetAll(1)[0];
            entity.Version = null;            
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager Entity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            // Entity and BGEntity both take GetAll(1)[0] from separate EntityManager instances, so
            // they come from the same lookup, and no empty check guards either index.
            entity.Entity = Entity.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            entity.BGEntity = BGEntity.GetAll(1)[0];
            return entity;
		}

        protected Department GetFirstDepartment()
		{
			IList<Department> list = manager.GetAll(1);
			if (list.Count == 0)
			{
				// Assert.Fail throws, which stops the helper before list[0]; inside a test's try,
				// the catch then fails again with that exception's text.
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return list[0];
		}

        [Test]
		public void Create()
		{
			try
			{
				Department obj = CreateNewDepartment();
				object id = manager.Save(obj);
				Assert.IsNotNull(id);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				Department obj = CreateNewDepartment();
				manager.Save(obj);
				Department t = manager.GetById(obj.Id);
				Assert.AreEqual(obj, t);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Update()
		{
			try
			{
				Department obj = GetFirstDepartment();
				obj.UpdatedDate = DateTime.Now;
				manager.Update(obj);
				Department t = manager.GetById(obj.Id);
				Assert.AreEqual(obj.UpdatedDate, t.UpdatedDate);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Delete()
		{
			try
			{
				Department obj = GetFirstDepartment();
				manager.Delete(obj);
				obj = manager.GetById(obj.Id);
				// Passes only if GetById returns null for the deleted Id.
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
