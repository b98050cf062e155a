/*
 * Exercises create, read, update and delete for employee records through EmployeeManager.
 * CreateNewEmployee fills an unsaved employee with placeholder values and links it to the first
 * stored user, entity, entity address, department and employee. Create and Read save that object,
 * while Update and Delete act on the row GetFirstEmployee returns. Every one of those referenced
 * tables needs at least one row, or the [0] lookups throw inside the tests' try blocks and the
 * catch reports a failure.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.HR
{
    using System;
    using System.Collections.Generic;

    using NUnit.Framework;

    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.HR;
    using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

    using TELRAVIK.ZENSANIA.DataAccess.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


    /// <summary>
    /// Tests for the Employee data access operations
    /// </summary>
    [TestFixture]
    public class EmployeeTests : UNuitTestBase
    {
        protected EmployeeManager manager;

        public EmployeeTests() 
        {
            manager = new EmployeeManager();
        }

        /// <summary>
        /// Id is left unset, so Read depends on Save filling it before GetById is called.
        /// </summary>
        protected Employee CreateNewEmployee()
        {
            // This method is used across multiple tests so that all tests are a bit more consistent
            Employee newEmployee = new Employee();

            newEmployee.EmployeeCode = "Test Test ";
            newEmployee.EmployeeName = "Test Test Test Test Test Test T";
            newEmployee.FirstName = "Tes";
            newEmployee.LastName = "Test Test Test Test Test Te";
            newEmployee.GenderCode = 0;
            newEmployee.JobTitleCode = 0;
            newEmployee.EducationLevelCode = 0;
            newEmployee.MarriageStatus = 0;
            // Each DateTime.Now call reads the clock separately, so these dates can differ by a
            // few ticks.
            newEmployee.Birthday = DateTime.Now;
            newEmployee.EntryDate = DateTime.Now;
            newEmployee.LeaveDate = DateTime.Now;
            newEmployee.IDCard = "Test Test Test Test";
            newEmployee.GLAccountID = 87;
            newEmployee.Grade = 0;
            newEmployee.IsBottom = "T"; 
            newEmployee.Status = 0;
            // The two UserManager instances each return their first row, so CreatedUser and
            // UpdatedUser point at the same first user.
            UserManager cu = new UserManager(); 
            newEmployee.CreatedUser = (cu.GetAll(1)[0]);
            newEmployee.CreatedDate = DateTime.Now;
            newEmployee.UpdatedDate = DateTime.Now;
            UserManager uu = new UserManager(); 
            newEmployee.UpdatedUser = (uu.GetAll(1)[0]);
            newEmployee.Version = null;
            EntityManager em = new EntityManager();
            newEmployee.Entity = (em.GetAll(1)[0]);

            EntityAddressManager eam = new EntityAddressManager();
            newEmployee.OfficeAddressEntityAddress = (eam.GetAll(1)[0]);
            DepartmentManager dm = new DepartmentManager();
            newEmployee.DeptDepartment = (dm.GetAll(1)[0]);

            // The parent is the first stored employee, so each employee that Create or Read saves
            // hangs under that same row.
            EmployeeManager pm = new EmployeeManager();
            newEmployee.ParentEmployee = pm.GetAll(1)[0];

            return newEmployee;
        }

        protected Employee GetFirstEmployee()
        {
            // Needs at least one employee; the check below turns an empty result into a readable
            // failure instead of an index error.
            IList<Employee> attributeList = manager.GetAll(1);

            if (attributeList.Count == 0)
            {
                // Assert.Fail throws, and the test's catch reports it again with the full
                // exception text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return attributeList[0];
        }

        #region The actual tests

        [Test]
        public void Create()
        {
            try
            {
                Employee newEmployee = CreateNewEmployee();
                object newId = manager.Save(newEmployee);
                Assert.IsNotNull(newId);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Read()
        {
            Employee newEmployee = null;

            try
            {
                newEmployee = CreateNewEmployee();
                manager.Save(newEmployee);

                Employee readAttribute = manager.GetById(newEmployee.Id);

                // The match depends on Employee's own equality between the saved object and the
                // one GetById returns.
                Assert.AreEqual(newEmployee, readAttribute);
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
                Employee existingAttribute = GetFirstEmployee();
                // Only UpdatedDate changes, so the comparison below checks that this one field
                // comes back from storage unchanged.
                existingAttribute.UpdatedDate = DateTime.Now;
                manager.Update(existingAttribute);

                Employee readAttribute = manager.GetById(
                    existingAttribute.Id);

                Assert.AreEqual(existingAttribute.UpdatedDate, readAttribute.UpdatedDate);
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
                Employee existingAttribute = GetFirstEmployee();
                // Deletes the first employee returned; other rows that reference it, such as saved
                // employees whose parent it is, can make this call throw, which the catch reports.
                manager.Delete(existingAttribute);
                existingAttribute = manager.GetById(existingAttribute.Id);
                // Passes only if GetById gives null for an id that is no longer stored.
                Assert.IsNull(existingAttribute);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }

        }
        #endregion

    }
}
