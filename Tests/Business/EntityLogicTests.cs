using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Entities and organisations in their business group's tree, their contacts and addresses.
    /// </summary>
    [TestFixture]
    public class EntityLogicTests : OrgFixture
    {
        [Test]
        public void GroupAndItsShopsFormTheTreeAndTheOrgStructure()
        {
            OrgEntityDTO group = NewGroup("B27-G");
            EntityDTO north = NewEntity("B27-N", group.Id, group.Id);
            EntityDTO outlet = NewEntity("B27-O", group.Id, north.Id);
            EntityDTO south = NewEntity("B27-S", group.Id, north.Id);
            OrgEntityDTO spare = NewGroup("B27-X");
            Reopen();

            OrgEntityDTO read = EntityLogic.GetOrgEntityById(group.Id);
            Assert.AreEqual(group.Id, read.BGID);
            // The group's telephone is read back with its organisation.
            Assert.AreEqual("555-0100", read.BAOrganization.Telephone);
            Assert.AreEqual("B27-N", EntityLogic.GetEntityById(outlet.Id).ParentEntityName);
            ZENSANIAList<EntityDTO> ofGroup = EntityLogic.GetEntitySummary(PagingOptions.Default, new List<Filter> { Filter.Equal("BGEntity.Id", group.Id) });
            // Counts four: the group, north, outlet and south. The spare group is not in the tree.
            Assert.AreEqual(4, ofGroup.TotalRecordCount);

            // One leading space per level below the first. └ marks a parent's last child and ├ the
            // others, e.g. outlet " ├" before south " └" under north.
            Assert.AreEqual(new[] { "B27-G name", "└B27-N name", " ├B27-O name", " └B27-S name" },
                EntityLogic.GetEntityTreeList(group.Id, false).Select(p => p.Value).ToArray());
            // Each entry is code:level:parent; the group sits at level 1 with an empty parent.
            Assert.AreEqual(new[] { "B27-G:1:", "B27-N:2:" + group.Id, "B27-O:3:" + north.Id, "B27-S:3:" + north.Id },
                EntityLogic.GetOrgStruct(group.Id).Items.Select(p => p.EntityCode + ":" + p.Level + ":" + p.ParentEntityID).ToArray());

            // a shop leaves the solution: no longer in the solution tree, nor among the user's entities of the PC code
            EntityLogic.UpdateEntitySolution(new List<Dictionary<string, string>> { new Dictionary<string, string>
                { { "ID", south.Id.ToString() }, { "Code", "" }, { "Name", "" }, { "BG", "" }, { "PC", "" }, { "SolutionType", "0" } } });
            // A further entity, under PC code 99, for the lookups by PC code below.
            NewEntity("B27-P", group.Id, group.Id, 99);
            User clerk = new User { UserName = "B27-clerk", Entity = new EntityManager().LoadById(group.Id) };
            User admin = new User { UserName = "B27-admin", Entity = new EntityManager().LoadById(1) };
            new UserManager().Save(clerk);
            new UserManager().Save(admin);
            Reopen();
            // South, taken out of the solution above, no longer shows under north.
            Assert.AreEqual(new[] { "B27-N name", "└B27-O name" }, EntityLogic.GetEntityTreeList(north.Id, true).Select(p => p.Value).ToArray());
            // the group's user: the group's entities in the solution; the platform's: the groups of the PC code's entities
            Assert.AreEqual(new[] { "B27-N", "B27-O", "B27-P" }, EntityLogic.GetEntityByPCCode(10, clerk.Id).Select(p => p.Code).OrderBy(p => p).ToArray());
            // The group appears exactly once for the platform's user.
            Assert.AreEqual(1, EntityLogic.GetEntityByPCCode(10, admin.Id).Count(p => p.ID == group.Id));
            // PC code 99: every entity of the groups of its entities
            Assert.AreEqual(new[] { "B27-G name", "B27-N name", "B27-O name", "B27-P name", "B27-S name" }, EntityLogic.GetEntityByPCCode(99, clerk.Id).Select(p => p.Name).OrderBy(p => p).ToArray());
            // a second entity of the group with that code: each entity of the group still once
            NewEntity("B27-Q", group.Id, group.Id, 99);
            Reopen();
            // Six entities: the five above plus B27-Q. The second code-99 entity adds no
            // duplicates.
            Assert.AreEqual(6, EntityLogic.GetEntityByPCCode(99, clerk.Id).Count);

            // False means the code is taken. After the spare group is deleted, its code is free
            // again.
            Assert.IsFalse(EntityLogic.ValidateEntityCode("B27-S"));
            south.EntityName = "South";
            EntityLogic.SaveOrCreateEntity(south);
            EntityLogic.DeleteEntities(new List<int> { spare.Id });
            Reopen();
            Assert.AreEqual("South", EntityLogic.GetEntityById(south.Id).EntityName);
            Assert.IsTrue(EntityLogic.ValidateEntityCode("B27-X"));
        }

        [Test]
        public void ContactsAndAddressesOfAnEntity()
        {
            int shop = NewGroup("B27-C").Id;
            ContactDTO anna = EntityLogic.SaveOrCreateContact(new ContactDTO { EntityID = shop, ContactCode = "ANNA", ContactName = "Anna", ContactRoleType = 10, UserID = 7, Status = 41 });
            EntityAddressDTO depot = EntityLogic.SaveOrCreateEntityAddress(new EntityAddressDTO { EntityID = shop, AddressCode = "DEPOT", AddressLine1 = "1 Quay", AddressRoleType = 20, IsPrimary = "Y", Status = 41 });
            ContactAddressDTO home = EntityLogic.SaveOrCreateContactAddress(new ContactAddressDTO { EntityID = shop, ContactID = anna.Id, AddressCode = "HOME", AddressLine1 = "2 Lane", Status = 41 });
            Reopen();

            List<Filter> ofShop = new List<Filter> { Filter.Equal("Entity.Id", shop) };
            Assert.AreEqual("Anna", EntityLogic.GetContactSummary(PagingOptions.Default, ofShop).Items.Single().ContactName);
            Assert.AreEqual("1 Quay", EntityLogic.GetEntityAddressSummary(PagingOptions.Default, ofShop).Items.Single().DisplayAddressStr);
            Assert.AreEqual(depot.Id, EntityLogic.GetEntityAddressList(ofShop).Single().Id);
            Assert.AreEqual(anna.Id, EntityLogic.GetContactAddressSummary(PagingOptions.Default, ofShop).Items.Single().ContactID);
            Assert.IsFalse(EntityLogic.ValidateContactCode("ANNA", shop));
            Assert.IsFalse(EntityLogic.ValidateEntityAddressCode("DEPOT", shop));
            Assert.IsFalse(EntityLogic.ValidateContactAddressCode("HOME", shop));
            // Codes are checked per entity, so another group may use ANNA.
            Assert.IsTrue(EntityLogic.ValidateContactCode("ANNA", NewGroup("B27-C2").Id));

            // the same user in the same contact role of the entity twice
            Assert.Throws<ContactTypeUserAllocatedException>(() => EntityLogic.SaveOrCreateContact(new ContactDTO { EntityID = shop, ContactCode = "ANN2", ContactRoleType = 10, UserID = 7 }));

            anna.Mobile = "555-0199";
            EntityLogic.SaveOrCreateContact(anna);
            depot.AddressLine2 = " Dock 3";
            EntityLogic.SaveOrCreateEntityAddress(depot);
            home.ZipCode = "10115";
            EntityLogic.SaveOrCreateContactAddress(home);
            Reopen();
            Assert.AreEqual("555-0199", EntityLogic.GetContactById(anna.Id).Mobile);
            Assert.AreEqual("1 Quay Dock 3", EntityLogic.GetEntityAddressById(depot.Id).DisplayAddressStr);
            Assert.AreEqual("10115", EntityLogic.GetContactAddressById(home.Id).ZipCode);

            EntityLogic.DeleteContactAddressList(new List<int> { home.Id });
            EntityLogic.DeleteEntityAddressList(new List<int> { depot.Id });
            EntityLogic.DeleteContacts(new List<int> { anna.Id });
            Reopen();
            Assert.AreEqual(0, EntityLogic.GetContactSummary(PagingOptions.Default, ofShop).TotalRecordCount);
            Assert.AreEqual(0, EntityLogic.GetEntityAddressList(ofShop).Count);
            Assert.AreEqual(0, EntityLogic.GetContactAddressSummary(PagingOptions.Default, ofShop).TotalRecordCount);
        }
        [Test]
        public void InitialisingAGroupGivesItsAdministratorAndTheTemplateOptions()
        {
            int group = NewGroup("B27-I").Id;
            int shop = NewEntity("B27-IS", group, group).Id;
            OptionManager options = new OptionManager();
            // Options of entity 1 at levels 2 and 3 serve as the template. B27_OLD, on the shop,
            // is absent after initialising.
            options.Save(new Option { OptionName = "B27_GROUP", OptionLevel = 2, OptionValue = "G", Entity = new EntityManager().GetById(1) });
            options.Save(new Option { OptionName = "B27_SHOP", OptionLevel = 3, OptionValue = "S", Entity = new EntityManager().GetById(1) });
            options.Save(new Option { OptionName = "B27_OLD", OptionLevel = 3, Entity = new EntityManager().GetById(shop) });
            // the start, run once (with no input it stops at once), on a port of its own
            string directory = TestContext.CurrentContext.TestDirectory;
            string config = Path.Combine(directory, "B27.Host.exe.config");
            // Port 0 has the system pick a free port. It is read and the listener stopped before
            // the host is given it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // The copy of the host's config differs only in the port.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe.config")).Replace(":8733/", ":" + ((IPEndPoint)free.LocalEndpoint).Port + "/"));
            free.Stop();
            // The domain uses the copied config file, so configuration read inside it sees the new
            // port.
            AppDomain start = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = directory, ConfigurationFile = config });
            start.ExecuteAssembly(Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe"));
            // Initializer is a MarshalByRefObject, so this is a proxy and Initialize runs inside
            // the start's domain.
            Initializer initializer = (Initializer)start.CreateInstanceAndUnwrap(typeof(Initializer).Assembly.FullName, typeof(Initializer).FullName);
            initializer.Initialize(UserId, group, group, "ann", "11000000");
            // Bob is made for the shop; he lands in Everyone only, while ann, made for the group,
            // is also an administrator.
            initializer.Initialize(UserId, -1, shop, "bob", "01000000");
            Reopen();

            Assert.AreEqual("11000000", EntityLogic.GetEntityById(group).InitFlag);
            List<UserGroup> groups = new UserGroupManager().GetByCriteria(Filter.Equal("BGEntity.Id", group)).Items;
            Assert.AreEqual(new[] { "Administrators", "Everyone" }, groups.Select(p => p.UserGroupName).OrderBy(p => p).ToArray());
            Assert.AreEqual(new[] { "ann" }, groups.Single(p => p.UserGroupName == "Administrators").BaUsers.Select(p => p.UserName).ToArray());
            Assert.AreEqual(new[] { "ann", "bob" }, groups.Single(p => p.UserGroupName == "Everyone").BaUsers.Select(p => p.UserName).OrderBy(p => p).ToArray());
            // Single: the Administrators group has exactly one authority row.
            Authority role = new AuthorityManager().GetByCriteria(Filter.Equal("ObjectID", groups.Single(p => p.UserGroupName == "Administrators").Id)).Items.Single();
            Assert.AreEqual(new object[] { "G", "R", 2 }, new object[] { role.ObjectType, role.SourceType, role.SourceID });
            Assert.AreEqual(new[] { "B27_GROUP:G", "B27_SHOP:S" }, OptionsOf(group));
            Assert.AreEqual(new[] { "B27_SHOP:S" }, OptionsOf(shop));
        }

        private static string[] OptionsOf(int entityId)
        {
            return new OptionManager().GetByCriteria(Filter.Equal("Entity.Id", entityId)).Items.Select(p => p.OptionName + ":" + p.OptionValue).OrderBy(p => p).ToArray();
        }

        /// <summary>
        /// InitializeEntity from inside the start's application domain: UserLogic creates the membership account, whose
        /// provider Mono reads through its web configuration (outside a web server, the config file of the program that runs).
        /// </summary>
        public class Initializer : MarshalByRefObject
        {
            /// <summary>
            /// Runs one InitializeEntity and rethrows its failure to the caller in the other
            /// domain.
            /// </summary>
            public void Initialize(int currentUserId, int groupEntityId, int entityId, string userName, string initFlag)
            {
                // on a thread of its own: the start's thread is left with a completed ambient transaction scope
                Exception failure = null;
                // The exception is caught on the thread, since one left unhandled on it would end
                // the process instead of reaching the caller.
                Thread call = new Thread(() =>
                {
                    try
                    {
                        // Set on the new thread itself, since CallContext.SetData does not flow to
                        // threads started afterwards.
                        CallContext.SetData("currentUserId", currentUserId);
                        EntityLogic.InitializeEntity(
                            new UserGroupSummaryDTO { EntityId = groupEntityId, Status = 41, CreatedUserID = currentUserId, UpdatedUserID = currentUserId },
                            new UserSummaryDTO { EntityId = entityId, UserName = userName, Password = "Secret#1", Email = userName + "@example.com", Status = 41, CreatedUserId = currentUserId, UpdatedUserId = currentUserId },
                            initFlag);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                });
                call.Start();
                // Join keeps the call synchronous, so failure is set before it is checked.
                call.Join();
                if (failure != null)
                {
                    // The failure's whole text, stack included, goes back across the domain
                    // boundary as a new exception.
                    throw new InvalidOperationException(failure.ToString());
                }
            }
        }
    }
}
