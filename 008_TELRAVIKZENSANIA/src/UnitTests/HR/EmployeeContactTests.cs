/*
 * Exercises create, read, update and delete for employee contact records through
 * EmployeeContactManager against stored data. CreateNewEmployeeContact builds an unsaved contact
 * linked to an existing employee, and Create and Read save it. GetFirstEmployeeContact fetches a
 * stored row, which Update changes and Delete removes, so both the contact and employee tables
 * must already hold rows.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.HR
{
    using System;
    using System.Collections.Generic;

    using NUnit.Framework;

    using TELRAVIK.Framework.DataAccess;

    using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;


    /// <summary>
    /// Tests for the Employee Contact Method data access operations
    /// </summary>
    [TestFixture]
    public class EmployeeContactTests : UNuitTestBase
    {
        protected EmployeeContactManager manager;

        public EmployeeContactTests() 
        {
            manager = new EmployeeContactManager();
        }

        /// <summary>
        /// Leaves Id unset and takes the first employee EmployeeManager returns, so an empty
        /// employee table makes the [0] index throw inside the calling test's try block, which
        /// reports it as a failure.
        /// </summary>
        protected EmployeeContact CreateNewEmployeeContact()
        {
            // This method is used across multiple tests so that all tests are a bit more consistent
            EmployeeContact newContact = new EmployeeContact();

            //add values to new contact
            newContact.ContactMethodCode = 0;
            newContact.ContactVia = "Test Test Test Tes";
            newContact.ContactDesc = "Test Test Test Test Test Test Test Test Test";
            EmployeeManager employeeManager = new EmployeeManager();
            newContact.Employee = employeeManager.GetAll(1)[0];

            return newContact;
        }

        protected EmployeeContact GetFirstEmployeeContact()
        {
            // Needs at least one stored contact; the check below turns an empty result into a
            // readable failure instead of an index error.
            IList<EmployeeContact> attributeList = manager.GetAll(1);

            if (attributeList.Count == 0)
            {
                // Assert.Fail throws, so inside a test's try block the catch reports it again with
                // the full exception text.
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
                EmployeeContact newContact = CreateNewEmployeeContact();
                // Passes whenever Save returns any non-null id; the stored field values are not
                // checked here.
                object newId = manager.Save(newContact);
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
            EmployeeContact newContact = null;

            try
            {
                newContact = CreateNewEmployeeContact();
                manager.Save(newContact);

                EmployeeContact readAttribute = manager.LoadById(newContact.Id);

                // Whether the saved and reloaded objects count as equal is decided by
                // EmployeeContact's own equality.
                Assert.AreEqual(newContact, readAttribute);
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
                EmployeeContact existingAttribute = GetFirstEmployeeContact();
                existingAttribute.ContactDesc = "Test Test Tes";
                manager.Update(existingAttribute);

                EmployeeContact readAttribute = manager.LoadById(
                    existingAttribute.Id);

                Assert.AreEqual(existingAttribute.ContactDesc, readAttribute.ContactDesc);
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
                EmployeeContact existingAttribute = GetFirstEmployeeContact();
                // Deletes whatever row comes first, so each run uses up one stored contact and
                // later Update or Delete runs act on the next row.
                manager.Delete(existingAttribute);
                existingAttribute = manager.LoadById(existingAttribute.Id);
                // Passes only if LoadById gives null for an id that is no longer stored; an
                // exception is reported by the catch instead.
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
