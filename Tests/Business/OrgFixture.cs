/*
 * Base for fixtures that call organization logic. Once per fixture it initializes GlobalSettings
 * with its service and saves a user named after the concrete test class. Before each test it puts
 * that user's Id in the call context as the current user. Helpers create a business group with its
 * organization, and an entity under a group and a parent.
 */
using System.Linq;
using System.Runtime.Remoting.Messaging;
using NUnit.Framework;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// What the BA.OS and BA.DSCM calls stand on: GlobalSettings over its service (as the start hands it), a current
    /// user (as the service takes it from the request) and entities made through EntityLogic.
    /// </summary>
    public abstract class OrgFixture
    {
        protected int UserId;

        [OneTimeSetUp]
        public void SetUpSettingsAndUser()
        {
            GlobalSettings.Initialize(new GlobalSettingsService());
            User user = new User { UserName = GetType().Name };
            new UserManager().Save(user);
            UserId = user.Id;
        }

        [SetUp]
        public void SetCurrentUser()
        {
            // Set under "currentUserId" before every test, so the calls a test makes see this user
            // as the current one.
            CallContext.SetData("currentUserId", UserId);
        }

        protected static void Reopen()
        {
            NHibernateSessionManager.Instance.Session.Close();
        }

        protected static OrgEntityDTO NewGroup(string code)
        {
            // Takes the first payment term listed, so at least one must exist or First throws.
            int term = EntityLogic.GetPaymentTermLists().First().PaymentTermID;
            return EntityLogic.SaveOrCreateOrgEntity(new OrgEntityDTO
            {
                EntityCode = code, EntityName = code + " name", ShortName = code, Status = 41, PCCode = 10, SolutionType = 1,
                BAOrganization = new OrganizationDTO { PaymentTermID = term, Telephone = "555-0100", TaxNo = "T-" + code }
            });
        }

        protected static EntityDTO NewEntity(string code, int bgId, int parentId, int pcCode = 10)
        {
            // pcCode defaults to 10, the same value NewGroup uses.
            return EntityLogic.SaveOrCreateEntity(new EntityDTO { EntityCode = code, EntityName = code + " name", ShortName = code, BGID = bgId, ParentEntityID = parentId, Status = 41, PCCode = pcCode, SolutionType = 1, InitFlag = "10000000" });
        }
    }
}
