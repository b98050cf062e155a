/*
 * An NUnit fixture that runs create, read, update and delete tests for ContactManager against the
 * database. CreateNewContact fills the contact's own fields and takes the created user, updated
 * user and entity from other managers. Rows must exist in the user and entity tables for the
 * factory to work. GetFirstContact supplies the existing record that Update and then Delete
 * operate on. Every test catches any exception, including a failed assertion, and re-reports it
 * through Assert.Fail with the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Testing for ContactManager.
	/// </summary>
	[TestFixture]
	public class ContactTests : UNuitTestBase
	{
		
		/// <summary>
		/// Manager for contact.
		/// </summary>
		protected ContactManager manager;
		
		public ContactTests() {
			// Constructed once and shared by every test in this fixture.
			manager = new ContactManager();
		}
		
		/// <summary>
		/// Create new contact.
		/// </summary>
        /// <returns>contact</returns>
		protected Contact CreateNewContact()
		{
		    Contact contact = new Contact();
			contact.ContactCode =  "Test Test Test Tes";
			contact.ContactName =  "Test Test Test Test Test Tes";
			contact.OfficePhone =  "Te";
			contact.HomePhone =  "Test Test Test Test Test Test T";
			contact.Mobile =  "Test Test Test Test ";
			contact.EMail =  "Test Test Test T";
			contact.Gender =  0;
			// Birthday is stamped with the current time like the audit dates, so each run saves a
			// different value.
			contact.Birthday =  DateTime.Now;
			contact.ContactRoleType =  0;
			// EmployeeID and UserID are plain numbers set directly, so nothing in this factory
			// checks that matching rows exist.
			contact.EmployeeID =  77;
			contact.UserID =  81;
			contact.Status =  0;
			// Each user reference is the element at index 0 from its own UserManager().GetAll(1)
			// call.
			contact.CreatedUser = new UserManager().GetAll(1)[0];
			contact.UpdatedUser = new UserManager().GetAll(1)[0];
			contact.CreatedDate =  DateTime.Now;
			contact.UpdatedDate = DateTime.Now;
			contact.Version = null;
			// Entity is an existing row, so saving the contact links it to that record instead of
			// creating a new one.
			contact.Entity =  new EntityManager().GetAll(1)[0];
            return contact;
		}
		
		/// <summary>
        /// Get first contact
        /// </summary>
        /// <returns>contact</returns>
		protected Contact GetFirstContact()
		{
		    // Only the element at index 0 of the returned list is used.
		    IList<Contact> contactList = manager.GetAll(1);
		    if (contactList.Count == 0)
		    {
		        // Assert.Fail throws, so an empty table never reaches the indexing below.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return contactList[0];
		}

	    /// <summary>
	    /// Testing reate contact.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                Contact contact = CreateNewContact();
                object id = manager.Save(contact);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing read contact method.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                Contact contact = CreateNewContact();
                manager.Save(contact);
                // Looks the new row up by the Id on the object after Save; AreEqual relies on
                // Contact's own Equals.
                Contact entity = manager.GetById(contact.Id);
                Assert.AreEqual(contact, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing upfate contact method.
        /// </summary>
        [Test]
		public void Update() {
            try
            {
                Contact contact = GetFirstContact();
                contact.UpdatedDate = DateTime.Now;
                manager.Update(contact);
                Contact resultContact = manager.GetById(contact.Id);
                // Passes only if the UpdatedDate read back from storage equals the value assigned
                // before Update.
                Assert.AreEqual(contact.UpdatedDate, resultContact.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing delete contact method.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                Contact contact = GetFirstContact();
                manager.Delete(contact);
                contact = manager.GetById(contact.Id);
                // A removed row is expected to come back as null; an exception from GetById is
                // caught and reported as the failure.
                Assert.IsNull(contact);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
