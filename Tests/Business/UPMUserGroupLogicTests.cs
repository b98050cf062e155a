/*
 * Exercises UserGroupLogic against saved data. Each test builds its own business group through
 * UPMData.Admin, saves groups with the static SaveOrCreate and users directly through UserManager,
 * then reads them back through the instance queries. The first test follows one group from save
 * through lookup, edit and delete. The second moves members in and out, and the third attaches
 * roles and privileges straight onto a group and checks how GetPrivileges and GetRoles split them
 * into selected and unselected. Every code carries the B23 prefix and each test uses a business
 * group of its own, so one test's data do not show up in another's lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// User groups of a business group, their members, privileges and roles.
    /// </summary>
    [TestFixture]
    public class UPMUserGroupLogicTests
    {
        /// <summary>
        /// Creates the group on the admin's business-group entity, not on his own entity, with
        /// status 41 and both audit users set to the admin. The returned DTO carries the new Id
        /// that the tests use from then on.
        /// </summary>
        private static UserGroupSummaryDTO Save(User admin, string name)
        {
            return ServiceCall.Run(() => UserGroupLogic.SaveOrCreate(new UserGroupSummaryDTO
            {
                EntityId = admin.BGEntity.Id, UserGroupName = name, UserGroupDesc = name, Status = 41,
                CreatedUserID = admin.Id, UpdatedUserID = admin.Id, CreatedDate = DateTime.Today, UpdatedDate = DateTime.Today
            }));
        }

        /// <summary>
        /// Saves the user through UserManager alone, so he gets no membership account and is never
        /// primary admin. The status is a parameter so that a test can make a user the member lists
        /// must leave out, as with 42 below.
        /// </summary>
        private static User Member(User admin, Entity entity, string name, int status)
        {
            User user = new User { UserName = name, FullName = name.ToUpper(), IsPrimaryAdmin = "N", Status = status, Entity = entity, BGEntity = admin.BGEntity };
            new UserManager().Save(user);
            return user;
        }

        [Test]
        public void GroupIsSavedFoundChangedAndDeleted()
        {
            User admin = UPMData.Admin("B23-BG");
            Entity shop = new Entity { EntityCode = "B23-SHOP", EntityName = "Shop", Status = 41, BGEntity = admin.BGEntity };
            new EntityManager().Save(shop);
            UserGroupLogic logic = new UserGroupLogic();
            UserGroupSummaryDTO sales = Save(admin, "B23-Sales");

            ZENSANIAList<UserGroupSummaryDTO> summary = ServiceCall.Run(() => logic.GetGroupSummary(new PagingOptions { PageNumber = 1, PageSize = 10 },
                new List<Filter> { Filter.Equal("BGEntity.Id", admin.BGEntity.Id) }));
            // Only this one group exists under the business group, and its creator name comes back
            // as the admin's user name.
            Assert.AreEqual(1, summary.TotalRecordCount);
            Assert.AreEqual("admin", summary.Items[0].CreatedUserName);
            Assert.AreEqual(sales.Id, ServiceCall.Run(() => logic.IsExist("B23-Sales")).Id);
            Assert.IsTrue(ServiceCall.Run(() => logic.IsGroupExistInEntity("B23-Sales", admin.BGEntity.Id)));
            // IsGroupExistInEntity matches the group's own entity only, so asking with the shop's
            // id gives false. GetUserGroupsByEntityID for the same shop still lists the group,
            // which sits on the shop's business group.
            Assert.IsFalse(ServiceCall.Run(() => logic.IsGroupExistInEntity("B23-Sales", shop.Id)));
            Assert.AreEqual(new[] { "B23-Sales" }, ServiceCall.Run(() => logic.GetUserGroupsByEntityID(shop.Id)).Select(p => p.Name).ToArray());

            UserGroupSummaryDTO detail = ServiceCall.Run(() => logic.GetGroupDetail(sales.Id));
            detail.UserGroupDesc = "Sales people";
            // The DTO read back already has an Id, so SaveOrCreate updates the group; the entity
            // id read afterwards is unchanged by the edit.
            ServiceCall.Run(() => UserGroupLogic.SaveOrCreate(detail));
            Assert.AreEqual("Sales people", ServiceCall.Run(() => logic.GetGroupDetail(sales.Id)).UserGroupDesc);
            Assert.AreEqual(admin.BGEntity.Id, ServiceCall.Run(() => logic.GetGroupDetail(sales.Id)).EntityId);

            // its members go with it
            ServiceCall.Run(() => UserGroupLogic.AddUserToGroup(sales.Id, Member(admin, shop, "ida", 41).Id));
            // DeleteGroupInfo reports success with an empty string and removes the group even
            // though it still has a member. IsExist then answers with an object whose Id is 0
            // rather than with null.
            Assert.AreEqual(string.Empty, ServiceCall.Run(() => logic.DeleteGroupInfo(sales.Id)));
            Assert.IsFalse(ServiceCall.Run(() => logic.IsGroupExistInEntity("B23-Sales", admin.BGEntity.Id)));
            Assert.AreEqual(0, ServiceCall.Run(() => logic.IsExist("B23-Sales")).Id);
        }

        [Test]
        public void MembersAreActiveUsersOfTheEntityAndThePrimaryAdministratorStays()
        {
            User admin = UPMData.Admin("B23-MB");
            UserGroupLogic logic = new UserGroupLogic();
            int stock = Save(admin, "B23-Stock").Id;
            User jan = Member(admin, admin.Entity, "jan", 41);
            User kim = Member(admin, admin.Entity, "kim", 41);
            // lea is saved with status 42 and must appear in neither the selected nor the
            // unselected list.
            Member(admin, admin.Entity, "lea", 42);
            // Member codes are user ids, sorted so that the comparison does not depend on the
            // order in which the logic returns them.
            Func<int[]> members = () => ServiceCall.Run(() => logic.GetUsers(stock, admin.Entity.Id)).SelectedUsers.Select(p => p.Code).OrderBy(p => p).ToArray();

            ServiceCall.Run(() => UserGroupLogic.AddUserToGroup(stock, jan.Id));
            UsersDTO users = ServiceCall.Run(() => logic.GetUsers(stock, admin.Entity.Id));
            Assert.AreEqual(new[] { "jan" }, users.SelectedUsers.Select(p => p.Name).ToArray());
            Assert.AreEqual(new[] { "kim" }, users.UnselectedUsers.Select(p => p.Name).ToArray());

            // Adds every user GetUsers would offer, so jan stays, kim joins and lea stays out.
            ServiceCall.Run(() => logic.AddAllUserToGroup(stock, admin.Entity.Id));
            Assert.AreEqual(new[] { jan.Id, kim.Id }, members());
            ServiceCall.Run(() => logic.RemoveUser(stock, jan.Id));
            Assert.AreEqual(new[] { kim.Id }, members());
            ServiceCall.Run(() => logic.RemoveAllUsers(stock, admin.Entity.Id));
            Assert.IsEmpty(members());
            // Even after RemoveAllUsers, the group's own user collection still holds the admin,
            // whom GetUsers never lists.
            Assert.AreEqual(new[] { "admin" }, ServiceCall.Run(() => new UserGroupManager().GetById(stock).BaUsers.Select(p => p.UserName).ToArray()));
        }

        [Test]
        public void GroupShowsItsPrivilegesAndRolesBesideTheOthers()
        {
            User admin = UPMData.Admin("B23-RT");
            UserGroupLogic logic = new UserGroupLogic();
            int audit = Save(admin, "B23-Audit").Id;
            Role auditor = new Role { RoleCode = "B23-AUDITOR", RoleName = "Auditor", Entity = admin.Entity };
            Role other = new Role { RoleCode = "B23-OTHER", RoleName = "Other", Entity = admin.Entity };
            new RoleManager().Save(auditor);
            new RoleManager().Save(other);
            // Roles and privileges are added to the loaded group's collections inside one
            // ServiceCall.Run, with no explicit save call.
            ServiceCall.Run(() =>
            {
                UserGroup group = new UserGroupManager().GetById(audit);
                group.BARoles.Add(new RoleManager().GetById(auditor.Id));
                group.BAPrivileges.Add(new PrivilegeManager().GetById(102));
                group.BAPrivileges.Add(new PrivilegeManager().GetById(1));
            });

            UserPrivilegesDTO privileges = ServiceCall.Run(() => logic.GetPrivileges(audit));
            // Privilege 1 is attached as well, yet it appears in neither list; only 102 counts as
            // selected.
            Assert.AreEqual(new[] { 102 }, privileges.SelectedPrivileges.Select(p => p.ID).ToArray());
            Assert.That(privileges.UnselectedPrivileges.Select(p => p.ID), Has.Member(101).And.Member(103).And.No.Member(102).And.No.Member(1));
            UserRolesDTO roles = ServiceCall.Run(() => logic.GetRoles(audit));
            Assert.AreEqual(new[] { "B23-AUDITOR" }, roles.SelectedRoles.Select(p => p.Code).ToArray());
            Assert.That(roles.UnselectedRoles.Select(p => p.Code), Has.Member("B23-OTHER").And.No.Member("B23-AUDITOR"));
        }
    }
}
