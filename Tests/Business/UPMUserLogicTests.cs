/*
 * Exercises the static UserLogic. Each user is created together with a membership account that is
 * keyed by business-group code and user name. Every test body runs through
 * StartDomain.Instance.Run and gets its own business group from UPMData.Admin, with codes prefixed
 * B22. Users are made with the Create helper, which goes through UserLogic.SaveOrCreate, while
 * groups and roles come from their own logic classes. The tests then check sign-in, password
 * changes, the rights a user holds directly or through roles and groups, the menus those rights
 * open, and the lookups that leave out users or entities not in status 41.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Users, each with his ASP.NET membership account (BG\user), his privileges, roles and groups. UserLogic reaches
    /// Membership, so the tests run in the start's application domain.
    /// </summary>
    [TestFixture]
    public class UPMUserLogicTests
    {
        /// <summary>
        /// Builds the DTO for a new user in the admin's business group. The entity may differ from
        /// that group, the full name is the user name in upper case and the status defaults to 41.
        /// The returned summary holds both the database Id and the membership UserId.
        /// </summary>
        private static UserSummaryDTO Create(User admin, int entityId, string userName, string password, int status = 41)
        {
            return ServiceCall.Run(() => UserLogic.SaveOrCreate(new UserSummaryDTO
            {
                EntityId = entityId, BgId = admin.BGEntity.Id, BgCode = admin.BGEntity.EntityCode, UserName = userName, Password = password,
                FullName = userName.ToUpper(), Email = userName + "@example.com", Status = status, LanguageCode = "en-US",
                CreatedUserId = admin.Id, UpdatedUserId = admin.Id, CreatedDate = DateTime.Today, UpdatedDate = DateTime.Today
            }));
        }

        /// <summary>
        /// Creates a user group on the business-group entity and returns only its id, which the
        /// group lists below report as Code.
        /// </summary>
        private static int Group(User admin, string name)
        {
            return ServiceCall.Run(() => UserGroupLogic.SaveOrCreate(new UserGroupSummaryDTO
            {
                EntityId = admin.BGEntity.Id, UserGroupName = name, Status = 41, CreatedUserID = admin.Id, UpdatedUserID = admin.Id
            })).Id;
        }

        /// <summary>
        /// Creates a role on the admin's own entity and returns its id.
        /// </summary>
        private static int Role(User admin, string code)
        {
            return ServiceCall.Run(() => RoleLogic.SaveOrCreate(new RoleDTO { EntityID = admin.Entity.Id, RoleCode = code, RoleName = code, Status = 41 })).Id;
        }

        /// <summary>
        /// Saves an entity directly under the admin's business group. The status argument lets a
        /// test make an entity whose users the lookups must not find, as with the closed company
        /// below.
        /// </summary>
        private static Entity Company(User admin, string code, int status)
        {
            Entity company = new Entity { EntityCode = code, EntityName = code, Status = status, SolutionType = 1, InitFlag = "1", BGEntity = admin.BGEntity };
            new EntityManager().Save(company);
            return company;
        }

        [Test]
        public void UserIsCreatedWithHisAccountChangedAndDeletedWithIt()
        {
            StartDomain.Instance.Run(CreateChangeAndDelete);
        }

        private static void CreateChangeAndDelete()
        {
            User admin = UPMData.Admin("B22-BG");
            UserSummaryDTO anna = Create(admin, admin.Entity.Id, "anna", "secret");
            // A non-empty UserId shows that a membership account was created alongside the row.
            Assert.AreNotEqual(Guid.Empty, anna.UserId);

            UserSummaryDTO read = ServiceCall.Run(() => UserLogic.GetSummaryById(anna.Id));
            Assert.AreEqual("ANNA", read.FullName);
            Assert.AreEqual("B22-BG", read.BgCode);
            // The same user is found through his membership key as well as through his database
            // id.
            Assert.AreEqual(anna.Id, ServiceCall.Run(() => UserLogic.GetSummaryByProviderUserKey(anna.UserId)).Id);
            ZENSANIAList<UserSummaryDTO> list = ServiceCall.Run(() => UserLogic.GetSummaryList(new PagingOptions { PageNumber = 1, PageSize = 10 },
                new List<Filter> { Filter.Equal("BGEntity.Id", admin.BGEntity.Id) }));
            // The business group holds exactly the admin and the new user, sorted by name so that
            // the order of the list does not matter.
            Assert.AreEqual(new[] { "admin", "anna" }, list.Items.Select(p => p.UserName).OrderBy(p => p).ToArray());

            // Signing in takes the business-group code, the user name and the password, returns
            // the user's summary on success and records a login date.
            UserSummaryDTO signedIn = ServiceCall.Run(() => UserLogic.ValidateUser("B22-BG", "anna", "secret"));
            Assert.AreEqual(anna.Id, signedIn.Id);
            Assert.AreNotEqual(default(DateTime), signedIn.LastLoginDate);

            read.FullName = "Anna Berg";
            ServiceCall.Run(() => UserLogic.SaveOrCreate(read));
            Assert.AreEqual("Anna Berg", ServiceCall.Run(() => UserLogic.GetSummaryById(anna.Id)).FullName);

            ServiceCall.Run(() => UserLogic.Delete(new[] { anna.Id }));
            // After Delete the user can no longer be found by business-group code and name.
            Assert.IsNull(ServiceCall.Run(() => UserLogic.GetUser("B22-BG", "anna")));
            // his account went with him: the name is free again
            Assert.Greater(Create(admin, admin.Entity.Id, "anna", "again").Id, anna.Id);
            Assert.IsNotNull(ServiceCall.Run(() => UserLogic.ValidateUser("B22-BG", "anna", "again")));
        }

        [Test]
        public void NewUserNeedsHisGroupAndPasswordAndANameNotTakenInHisGroupAndDetailsAnExistingUser()
        {
            StartDomain.Instance.Run(CreationRules);
        }

        private static void CreationRules()
        {
            User admin = UPMData.Admin("B22-DUP");
            User other = UPMData.Admin("B22-DUP2");
            Create(admin, admin.Entity.Id, "carl", "one");

            // A user name may appear only once within a business group; the same name in another
            // business group is accepted.
            Assert.Throws<DataDuplicateException>(() => Create(admin, admin.Entity.Id, "carl", "two"));
            Assert.IsNotNull(Create(other, other.Entity.Id, "carl", "two"));
            // an account the membership refuses leaves no user behind
            Assert.Throws<MembershipCreateUserException>(() => Create(admin, admin.Entity.Id, "erik", ""));
            // After the refused account there is no user row named erik in the group.
            Assert.IsNull(ServiceCall.Run(() => UserLogic.GetUser("B22-DUP", "erik")));
            // A DTO with only an entity and a user name, and so with no business group and no
            // password, is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => ServiceCall.Run(() => UserLogic.SaveOrCreate(new UserSummaryDTO { EntityId = admin.Entity.Id, UserName = "dora" })));
            // GetDetails is called without ServiceCall.Run; both 0 and an id far above any saved
            // user are out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => UserLogic.GetDetails(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => UserLogic.GetDetails(int.MaxValue));
        }

        [Test]
        public void PasswordIsCheckedChangedResetAndSet()
        {
            StartDomain.Instance.Run(Passwords);
        }

        private static void Passwords()
        {
            User admin = UPMData.Admin("B22-PW");
            int bob = Create(admin, admin.Entity.Id, "bob", "first").Id;
            Func<string, bool> signsIn = p => ServiceCall.Run(() => UserLogic.ValidateUser("B22-PW", "bob", p)) != null;
            Assert.IsFalse(signsIn("wrong"));

            // ChangePassword with a wrong old password returns false and leaves the first password
            // in force until the correct call.
            Assert.IsFalse(ServiceCall.Run(() => UserLogic.ChangePassword(bob, "wrong", "second")));
            Assert.IsTrue(ServiceCall.Run(() => UserLogic.ChangePassword(bob, "first", "second")));
            Assert.IsFalse(signsIn("first"));
            Assert.IsTrue(signsIn("second"));

            // ResetPassword returns the new generated password, which from then on is the only one
            // that signs in.
            string reset = ServiceCall.Run(() => UserLogic.ResetPassword(bob));
            Assert.IsFalse(signsIn("second"));
            Assert.IsTrue(signsIn(reset));

            // SetPassword replaces the password without needing the old one.
            Assert.IsTrue(ServiceCall.Run(() => UserLogic.SetPassword(bob, "third")));
            Assert.IsTrue(signsIn("third"));

            Create(admin, admin.Entity.Id, "ben", "pass", 42);
            // ben is created with status 42, so even his correct password does not sign him in.
            Assert.IsNull(ServiceCall.Run(() => UserLogic.ValidateUser("B22-PW", "ben", "pass")));
        }

        [Test]
        public void UserHoldsPrivilegesRolesAndGroupsThatOpenHisMenus()
        {
            StartDomain.Instance.Run(Rights);
        }

        private static void Rights()
        {
            User admin = UPMData.Admin("B22-RT");
            int everyone = Group(admin, "Everyone");
            int sales = Group(admin, "Sales");
            int stock = Group(admin, "Stock");
            int buyer = Role(admin, "B22-BUYER");
            int clerk = Role(admin, "B22-CLERK");
            // The buyer role carries privilege 102, so eve gets 102 through the role rather than
            // directly.
            ServiceCall.Run(() => RoleLogic.AddPriToRole(buyer, 102));
            int eve = Create(admin, admin.Entity.Id, "eve", "pw").Id;
            // the menu of privilege 102, which she gets with her role
            Resource resource = new Resource { ResourceCode = "B22-R", ResourceName = "Users", Privilege = new PrivilegeManager().GetById(102) };
            new ResourceManager().Save(resource);
            Menu menu = new Menu { MenuCode = "B22-M", URL = "Users.aspx", Grade = 1, Sequence = 1, IsBottom = "Y", Resource = resource };
            menu.BaMenulns = new List<MenuLn> { new MenuLn { Menu = menu, LanguageCode = "en-US", MenuName = "Users" } };
            new MenuManager().Save(menu);
            // The count of eve's menus before she has any rights, so that the check below depends
            // only on the menu added here.
            int menus = ServiceCall.Run(() => UserLogic.GetMenu(eve)).Count;

            ServiceCall.Run(() => UserLogic.AddPrivileges(eve, new List<int> { 101 }));
            ServiceCall.Run(() => UserLogic.AddRoles(eve, new List<int> { buyer }));
            // GetPrivilege joins her direct privilege 101 and her role's 102 into one
            // comma-separated string.
            Assert.AreEqual("101,102", ServiceCall.Run(() => UserLogic.GetPrivilege(eve)));
            IList<UserMenuDTO> opened = ServiceCall.Run(() => UserLogic.GetMenu(eve));
            // Exactly one more menu opens, the one whose resource needs privilege 102, which she
            // holds only through her role.
            Assert.AreEqual(menus + 1, opened.Count);
            UserMenuDTO row = opened.Single(m => m.MenuCode == "B22-M");
            Assert.AreEqual(new object[] { menu.Id, "Users", "Users.aspx", 1, "Y" }, new object[] { row.MenuId, row.MenuName, row.Url, row.Grade, row.IsBottom });

            UserPrivilegesDTO privileges = ServiceCall.Run(() => UserLogic.GetPrivileges(eve));
            // GetPrivileges lists only direct privileges as selected, so 102 from the role still
            // shows as unselected.
            Assert.AreEqual(new[] { 101 }, privileges.SelectedPrivileges.Select(p => p.ID).ToArray());
            Assert.That(privileges.UnselectedPrivileges.Select(p => p.ID), Has.Member(102).And.No.Member(101));
            ServiceCall.Run(() => UserLogic.AddAllPrivileges(eve));
            Assert.IsEmpty(ServiceCall.Run(() => UserLogic.GetPrivileges(eve)).UnselectedPrivileges);
            ServiceCall.Run(() => UserLogic.RemovePrivileges(eve, new List<int> { 101 }));
            Assert.That(ServiceCall.Run(() => UserLogic.GetPrivileges(eve)).SelectedPrivileges.Select(p => p.ID), Has.Member(102).And.No.Member(101));
            ServiceCall.Run(() => UserLogic.RemoveAllPrivileges(eve));
            // After removing only 101 the selected list still held 102, which AddAllPrivileges had
            // added directly; RemoveAllPrivileges clears it as well.
            Assert.IsEmpty(ServiceCall.Run(() => UserLogic.GetPrivileges(eve)).SelectedPrivileges);

            // The details are read while eve still has the buyer role, so its roles part shows
            // buyer selected and clerk unselected.
            UserDetailDTO detail = ServiceCall.Run(() => UserLogic.GetDetails(eve));
            Assert.AreEqual("eve", detail.UserSummary.UserName);
            Assert.AreEqual(new[] { buyer }, detail.UserRoles.SelectedRoles.Select(p => p.ID).ToArray());
            Assert.That(detail.UserRoles.UnselectedRoles.Select(p => p.ID), Has.Member(clerk).And.No.Member(buyer));
            ServiceCall.Run(() => UserLogic.AddAllRoles(eve));
            Assert.IsEmpty(ServiceCall.Run(() => UserLogic.GetRoles(eve)).UnselectedRoles);
            ServiceCall.Run(() => UserLogic.RemoveRoles(eve, new List<int> { buyer }));
            Assert.That(ServiceCall.Run(() => UserLogic.GetRoles(eve)).SelectedRoles.Select(p => p.ID), Has.Member(clerk).And.No.Member(buyer));
            ServiceCall.Run(() => UserLogic.RemoveAllRoles(eve));
            Assert.IsEmpty(ServiceCall.Run(() => UserLogic.GetRoles(eve)).SelectedRoles);
            // With no direct privileges and no roles left, GetPrivilege returns null rather than
            // an empty string.
            Assert.IsNull(ServiceCall.Run(() => UserLogic.GetPrivilege(eve)));

            // she is in Everyone from the start, which is neither shown nor taken from her
            Assert.IsEmpty(detail.UserGroups.SelectedGroups);
            // Everyone is missing from both lists; the codes are group ids, sorted before
            // comparing.
            Assert.AreEqual(new[] { sales, stock }, detail.UserGroups.UnselectedGroups.Select(p => p.Code).OrderBy(p => p).ToArray());
            ServiceCall.Run(() => UserLogic.AddGroups(eve, new List<int> { sales }));
            Assert.AreEqual(new[] { sales }, ServiceCall.Run(() => UserLogic.GetGroups(eve)).SelectedGroups.Select(p => p.Code).ToArray());
            ServiceCall.Run(() => UserLogic.AddAllGroups(eve));
            Assert.AreEqual(new[] { sales, stock }, ServiceCall.Run(() => UserLogic.GetGroups(eve)).SelectedGroups.Select(p => p.Code).OrderBy(p => p).ToArray());
            // Everyone is named in the removal list as well, yet the check at the end still finds
            // eve in it.
            ServiceCall.Run(() => UserLogic.RemoveGroups(eve, new List<int> { sales, everyone }));
            Assert.AreEqual(new[] { stock }, ServiceCall.Run(() => UserLogic.GetGroups(eve)).SelectedGroups.Select(p => p.Code).ToArray());
            ServiceCall.Run(() => UserLogic.RemoveAllGroups(eve));
            Assert.IsEmpty(ServiceCall.Run(() => UserLogic.GetGroups(eve)).SelectedGroups);
            // Of the users of the admin's entity, only eve is a member of Everyone.
            Assert.AreEqual(new[] { eve }, ServiceCall.Run(() => UserLogic.GetUsersByGroup(admin.Entity.Id, everyone)).Select(p => p.Code).ToArray());
        }

        [Test]
        public void UsersOfAnEntityAreFoundOnlyWhileTheyAndTheirEntityAreActive()
        {
            StartDomain.Instance.Run(Lookups);
        }

        private static void Lookups()
        {
            User admin = UPMData.Admin("B22-LK");
            Entity shop = Company(admin, "B22-SHOP", 41);
            Entity closed = Company(admin, "B22-CLOSED", 42);
            int fay = Create(admin, shop.Id, "fay", "pw").Id;
            Create(admin, shop.Id, "gus", "pw", 42);
            Create(admin, closed.Id, "hal", "pw");

            // gus has status 42, and hal belongs to a company with status 42, so only fay is
            // listed for the shop.
            Assert.AreEqual(new[] { "fay" }, ServiceCall.Run(() => UserLogic.GetUsersByEntityID(shop.Id)).Select(p => p.Name).ToArray());
            // GetPCCodeByUserID returns the value 7 for fay's user.
            Assert.AreEqual(7, ServiceCall.Run(() => UserLogic.GetPCCodeByUserID(fay)));
            Assert.AreEqual(fay, ServiceCall.Run(() => UserLogic.GetUser("B22-LK", "fay")).Id);
            // hal exists, but GetUser does not find him while his company's status is 42.
            Assert.IsNull(ServiceCall.Run(() => UserLogic.GetUser("B22-LK", "hal")));
            Assert.AreEqual(admin.Id, ServiceCall.Run(() => UserLogic.GetPrimaryUser(admin.Entity.Id)).Id);
            // The shop has no primary user, so GetPrimaryUser returns an object with Id 0 rather
            // than null.
            Assert.AreEqual(0, ServiceCall.Run(() => UserLogic.GetPrimaryUser(shop.Id)).Id);

            // the super administrator is the user of the first entity, the system's own
            Entity system = new EntityManager().GetById(1);
            // The system entity may have no business group of its own, in which case it serves as
            // its own.
            User root = new User { UserName = "root", IsPrimaryAdmin = "Y", Status = 41, Entity = system, BGEntity = system.BGEntity ?? system };
            new UserManager().Save(root);
            Assert.IsTrue(ServiceCall.Run(() => UserLogic.IsSuperAdmin(root.Id)));
            Assert.IsFalse(ServiceCall.Run(() => UserLogic.IsSuperAdmin(fay)));
        }
    }
}
