/*
 * Drives OrgEntityManager and OrganizationManager through creating, editing and deleting an
 * organization entity. CreateOrg builds an OrgEntity and an Organization linked through
 * organization.BAOrgEntity, saves the organization and commits. updateOrg and deleteOrg load
 * entities by fixed ids and call CommitChanges on the same manager that loaded them. The class and
 * its methods carry no NUnit attributes, and the methods depend on rows with hard-coded ids being
 * present.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    using System;
    using NUnit.Framework;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

    public class OrgEntityTests : UNuitTestBase
    {
        /// <summary>
        /// Initialized at construction; updateOrg and deleteOrg both load and commit through this
        /// instance.
        /// </summary>
        private OrgEntityManager manager = new OrgEntityManager();

        public OrgEntityTests()
        {
        }

        /// <summary>
        /// Calls GetAll with no arguments and ignores the result, so it only shows whether the call
        /// throws.
        /// </summary>
        public void GetAll()
        {
            manager.GetAll();
        }

        public void CreateOrg()
        {
            OrgEntity entity = new OrgEntity();
            Organization organization = new Organization();
            // The entity is never handed to a manager itself; it reaches the save only through
            // this reference on the organization.
            organization.BAOrgEntity = entity;
            organization.Telephone = "Test Test Test T";
            organization.Fax = "Test Test T";
            organization.Website = "Test Test Test Test Test Test Test Test Test Test Test Test T";
            organization.PaymentMethod = 0;
            organization.ShipmentMethod = 0;
            organization.ShipmentTerm = 0;
            organization.RegisterDate = DateTime.Now;
            organization.CorporateRep = "Test Tes";
            organization.CorporationType = 0;
            organization.RegisterFund = 16m;
            organization.BusinessScope = "Test Test ";
            organization.TaxNo = "Test Test Te";
            organization.TaxRegDate = DateTime.Now;
            organization.OrgCode = "Test Tes";
            organization.BizRegCode = "Test Test Tes";
            organization.GlobalBusinessID = "Test Test Test";
            organization.GlobalACCode = "Test Test Test ";
            UserManager createdUserManager = new UserManager();
            organization.CreatedUser = createdUserManager.GetAll(1)[0];
            UserManager updatedUserManager = new UserManager();
            organization.UpdatedUser = updatedUserManager.GetAll(1)[0];
            organization.CreatedDate = DateTime.Now;
            organization.UpdatedDate = DateTime.Now;
            PaymentTermManager paymentTermManager = new PaymentTermManager();
            // Takes the first stored payment term, so that table needs a row.
            organization.PaymentTerm = paymentTermManager.GetAll(1)[0];

            EntityManager entityManager = new EntityManager();
            // The parent entity is loaded by a fixed id, so this depends on a row with id 10000
            // existing.
            entity.BGEntity = entityManager.LoadById(10000);
            entity.EntityCode = "Morgan Test";
            entity.EntityType = 10;
            entity.PCCode = 120;
            entity.EntityName = "Morgan Test Tes";
            entity.Description = "Test Test ";
            entity.CountryCode = "CN";
            entity.RegionCode = "Test Test T";
            entity.CityCode = "Test Test ";
            entity.CurrencyCode = "T";
            entity.Grade = 1;
            entity.IsBottom = true;
            entity.Status = 0;
            entity.SolutionType = 0;
            entity.InitFlag = "Te";
            // Reuses the same two user managers as the organization, so the entity's users are
            // also the first stored user.
            entity.CreatedUser = createdUserManager.GetAll(1)[0];
            entity.UpdatedUser = updatedUserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.LevelCode = "Test Test ";

            OrganizationManager organizationManager = new OrganizationManager();
            // Save is followed by an explicit CommitChanges on the organization manager.
            organizationManager.Save(organization);
            organizationManager.CommitChanges();
        }

        public void updateOrg()
        {
            UserManager userManager = new UserManager();
            OrgEntity entity = manager.LoadById(100093);
            // Appends the current short time so each run writes a new name; for example, at 14:05
            // under a culture whose short time is "HH:mm" the name becomes "Morgan14:05".
            entity.EntityName = "Morgan" + DateTime.Now.ToShortTimeString();
            entity.Status = 28;
            entity.CreatedUser = userManager.LoadById(1);
            // Edits the linked organization through the loaded entity, so one commit covers
            // changes on both objects.
            entity.BAOrganization.Telephone = "Morgan Telephone" + DateTime.Now.ToShortTimeString();
            // There is no Update call; the loaded entity is edited in place and CommitChanges is
            // called on the manager that loaded it.
            manager.CommitChanges();
        }

        public void deleteOrg()
        {
            // Needs a row with id 100111 to exist when the method runs.
            OrgEntity entity = manager.LoadById(100111);
            manager.Delete(entity);
            manager.CommitChanges();
        }
    }
}
