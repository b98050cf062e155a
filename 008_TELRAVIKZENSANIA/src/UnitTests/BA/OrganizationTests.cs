/*
 * Checks OrganizationManager's save, load, update and delete on Organization records. New
 * organizations are given a fixed Id of 70, fixed text and dates, the first stored user as creator
 * and updater, and the first stored payment term. Create and Read save such an organization, and
 * Read looks it up again by Id. Update restamps UpdatedDate on the first stored organization and
 * compares the reload. Delete removes that organization and expects GetById to return null. The
 * user, payment term and organization tables must hold rows before the tests run.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    using System;
    using System.Collections.Generic;
    using NUnit.Framework;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

    [TestFixture]
    public class OrganizationTests : UNuitTestBase
    {
        /// <summary>
        /// Built in the constructor and shared by the fixture's tests.
        /// </summary>
        protected OrganizationManager manager;

        public OrganizationTests()
        {
            manager = new OrganizationManager();
        }

        /// <summary>
        /// Unlike the other builders here, this one sets the Id itself instead of leaving it to
        /// Save.
        /// </summary>
        protected Organization CreateNewOrganization()
        {
            Organization organization = new Organization();
            // Read looks the record up with this preset value, so both Create and Read use the
            // same Id of 70.
            organization.Id = 70;
            organization.Telephone = "Test Test Test Test Test T";
            organization.Fax = "Test Test Test Test Test Test T";
            organization.Website = "Test Test Test Tes";
            organization.PaymentMethod = 0;
            organization.ShipmentMethod = 0;
            organization.ShipmentTerm = 0;
            organization.RegisterDate = DateTime.Now;
            organization.CorporateRep = "Test Test Test Test Test Test";
            organization.CorporationType = 0;
            organization.RegisterFund = 27m;
            organization.BusinessScope = "Test Test ";
            organization.TaxNo = "Test Test Test Test Test Test T";
            organization.TaxRegDate = DateTime.Now;
            organization.OrgCode = "Test Test T";
            organization.BizRegCode = "Test Test Test Test T";
            organization.GlobalBusinessID = "Test ";
            organization.GlobalACCode = "Test Test Test ";
            UserManager createdUserManager = new UserManager();
            // CreatedUser and UpdatedUser both come from GetAll(1)[0] on separate managers, so
            // both point to the first user row.
            organization.CreatedUser = createdUserManager.GetAll(1)[0];
            UserManager updatedUserManager = new UserManager();
            organization.UpdatedUser = updatedUserManager.GetAll(1)[0];
            organization.CreatedDate = DateTime.Now;
            organization.UpdatedDate = DateTime.Now;
            organization.Version = null;
            PaymentTermManager paymentTermManager = new PaymentTermManager();
            // Payment terms are loaded through the FI manager objects, and the first row is
            // required.
            organization.PaymentTerm = paymentTermManager.GetAll(1)[0];
            return organization;
        }

        protected Organization GetFirstOrganization()
        {
            IList<Organization> organizations = manager.GetAll(1);
            if (organizations.Count == 0)
            {
                // Raised inside a test's try block, so the catch there reports it again with the
                // exception text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return organizations[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Organization organization = CreateNewOrganization();
                // Passes on any non-null return from Save.
                object result = manager.Save(organization);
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
                Organization organization = CreateNewOrganization();
                manager.Save(organization);
                // With the Id preset to 70, this lookup uses that value, and equality depends on
                // Organization's Equals.
                Organization loaded = manager.GetById(organization.Id);
                Assert.AreEqual(organization, loaded);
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
                Organization organization = GetFirstOrganization();
                // A fresh timestamp makes the reload comparison show whether Update persisted the
                // change.
                organization.UpdatedDate = DateTime.Now;
                manager.Update(organization);
                Organization loaded = manager.GetById(organization.Id);
                // The object casts select NUnit's object overload for the DateTime comparison.
                Assert.AreEqual((object)organization.UpdatedDate, (object)loaded.UpdatedDate);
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
                Organization organization = GetFirstOrganization();
                // Deletes the first stored organization on each run, using up existing rows.
                manager.Delete(organization);
                organization = manager.GetById(organization.Id);
                Assert.IsNull(organization);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
