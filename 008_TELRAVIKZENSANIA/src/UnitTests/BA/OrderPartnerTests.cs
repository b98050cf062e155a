/*
 * Tests OrderPartnerManager's save, load, update and delete on OrderPartner records. A new partner
 * gets fixed numeric ids for its related records, set directly rather than loaded, plus the first
 * stored user as both creator and updater. Create and Read save such partners. Update restamps
 * UpdatedDate on the first stored partner and checks the reload. Delete removes the first stored
 * partner and expects GetById to return null. The user table and the partner table both need rows
 * before the tests run.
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
    public class OrderPartnerTests : UNuitTestBase
    {
        /// <summary>
        /// Constructed with the fixture and used by every test in it.
        /// </summary>
        protected OrderPartnerManager manager;

        public OrderPartnerTests()
        {
            manager = new OrderPartnerManager();
        }

        protected OrderPartner CreateNewOrderPartner()
        {
            OrderPartner partner = new OrderPartner();
            // These fields take raw id values, not loaded objects, so saving depends on rows with
            // those ids existing wherever the store checks them.
            partner.BPID = 52;
            partner.GlobalPRCode = 0;
            partner.EntityID = 90;
            partner.PartnerEntityID = 97;
            partner.OrderPartnerEntityID = 6;
            partner.PartnerType = 0;
            partner.Comments = "Test Test T";
            UserManager createdUserManager = new UserManager();
            // First element of the user list; needs at least one user row.
            partner.CreatedUser = createdUserManager.GetAll(1)[0];
            UserManager updatedUserManager = new UserManager();
            partner.UpdatedUser = updatedUserManager.GetAll(1)[0];
            partner.CreatedDate = DateTime.Now;
            partner.UpdatedDate = DateTime.Now;
            partner.Version = null;
            return partner;
        }

        protected OrderPartner GetFirstOrderPartner()
        {
            IList<OrderPartner> partners = manager.GetAll(1);
            if (partners.Count == 0)
            {
                // Caught by the calling test's catch block and re-raised there with the exception
                // text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return partners[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                OrderPartner partner = CreateNewOrderPartner();
                // Any non-null return from Save counts as success.
                object result = manager.Save(partner);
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
                OrderPartner partner = CreateNewOrderPartner();
                manager.Save(partner);
                OrderPartner loaded = manager.GetById(partner.Id);
                // Compares the saved and reloaded partner through OrderPartner's Equals.
                Assert.AreEqual(partner, loaded);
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
                OrderPartner partner = GetFirstOrderPartner();
                // DateTime.Now gives a value that differs from the stored one, so the assertion
                // checks that Update really wrote it back.
                partner.UpdatedDate = DateTime.Now;
                manager.Update(partner);
                OrderPartner loaded = manager.GetById(partner.Id);
                // Boxing both DateTime values selects NUnit's object overload.
                Assert.AreEqual((object)partner.UpdatedDate, (object)loaded.UpdatedDate);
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
                OrderPartner partner = GetFirstOrderPartner();
                // Deletes a stored row on each run.
                manager.Delete(partner);
                partner = manager.GetById(partner.Id);
                Assert.IsNull(partner);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
