/*
 * An NUnit fixture that runs create, read, update and delete tests for ContactAddressManager
 * against the database. CreateNewContactAddress builds an unsaved address whose user, contact and
 * entity references are each the element at index 0 from its own manager's GetAll(1). The tests
 * therefore need rows in the user, contact and entity tables as well as this one.
 * GetFirstContactAddress supplies the existing row used by Update and Delete, so those two tests
 * act on the same record. Every test converts any exception, including assertion failures, into
 * Assert.Fail with the exception text.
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
	/// Testing for ContactAddressManager.
	/// </summary>
	[TestFixture]
	public class ContactAddressTests : UNuitTestBase
	{
		/// <summary>
		/// initialize mannager for use.
		/// </summary>
		protected ContactAddressManager manager;
		
		public ContactAddressTests() {
			// One manager instance serves every test in the fixture.
			manager = new ContactAddressManager();
		}
		
		/// <summary>
        /// create a new instance.
        /// </summary>
        /// <returns>a new contactAddress</returns>
		protected ContactAddress CreateNewContactAddress()
		{
		    ContactAddress contactAddress = new ContactAddress();
			contactAddress.AddressCode =  "Test Te";
			contactAddress.AddressName =  "Test";
			contactAddress.CountryCode =  "T";
			contactAddress.RegionCode =  "Te";
			contactAddress.CityCode =  "Test Test T";
			contactAddress.Recipient =  "Test Test Test Test Test Test ";
			contactAddress.AddressLine1 =  "Test Test Test Test Test Test T";
			contactAddress.AddressLine2 =  "Test Test Test Test ";
			contactAddress.PortCode =  "Test T";
			contactAddress.ZipCode =  "Test T";
			contactAddress.Status =  0;
			// The created and updated users are fetched by two separate calls, each taking the
			// element at index 0.
			contactAddress.CreatedUser = new UserManager().GetAll(1)[0];
			contactAddress.UpdatedUser = new UserManager().GetAll(1)[0];
			contactAddress.CreatedDate =  DateTime.Now;
			contactAddress.UpdatedDate = DateTime.Now;
			contactAddress.Version = null;
			// Contact and Entity are loaded rows, not new objects, so Save links the address to
			// existing records instead of creating them.
			contactAddress.Contact =  new ContactManager().GetAll(1)[0];
			contactAddress.Entity =  new EntityManager().GetAll(1)[0];
            return contactAddress;
		}
		
		/// <summary>
        /// Get first contactAddress in database
        /// </summary>
        /// <returns>return contactAddress</returns>
		protected ContactAddress GetFirstContactAddress()
		{
		    // The element at index 0 of this list is the only one used.
		    IList<ContactAddress> contactAddressList = manager.GetAll(1);
		    if (contactAddressList.Count == 0)
		    {
		        // Assert.Fail throws, which stops the method before the indexing below on an empty
		        // table.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return contactAddressList[0];
		}

	    /// <summary>
	    /// testing create contactAddress method.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                ContactAddress contactAddress = CreateNewContactAddress();
                object id = manager.Save(contactAddress);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
		/// Testing read contactAddress method.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                ContactAddress contactAddress = CreateNewContactAddress();
                manager.Save(contactAddress);
                // The lookup uses the Id held by the object after Save, and equality depends on
                // ContactAddress's own Equals.
                ContactAddress entity = manager.GetById(contactAddress.Id);
                Assert.AreEqual(contactAddress, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing update contactAddress method,.
        /// </summary>
        [Test]
		public void Update() {
            try
            {
                ContactAddress contactAddress = GetFirstContactAddress();
                // Setting UpdatedDate gives Update a changed value whose stored copy the next
                // lines read back and compare.
                contactAddress.UpdatedDate = DateTime.Now;
                manager.Update(contactAddress);
                ContactAddress resultContactAddress = manager.GetById(contactAddress.Id);
                Assert.AreEqual(contactAddress.UpdatedDate, resultContactAddress.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing delete contactAddress method, 
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                ContactAddress contactAddress = GetFirstContactAddress();
                manager.Delete(contactAddress);
                // Reuses the variable, so the assertion checks what GetById returned for the
                // deleted row's Id.
                contactAddress = manager.GetById(contactAddress.Id);
                // Passes only when GetById yields null; if GetById throws, the catch below reports
                // the exception instead.
                Assert.IsNull(contactAddress);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
