/*
 * Exercises RoleLogic on a fresh business group from UPMData.Admin in each test, with every role
 * tied to the admin's entity. The tests cover saving with the code and name checks, privileges
 * added and removed one at a time or all at once, and deletion refused while a user holds the
 * role. Both delete calls return an empty string on success and a non-empty message when refused.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.UPM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Roles of an entity and the privileges they give (those from 100 on; the system's own are never offered).
    /// </summary>
    [TestFixture]
    public class UPMRoleLogicTests
    {
        /// <summary>
        /// Uses code as RoleCode and RoleDesc and code plus " name" as RoleName; the returned DTO
        /// carries the new Id.
        /// </summary>
        private static RoleDTO Save(User admin, string code)
        {
            return ServiceCall.Run(() => RoleLogic.SaveOrCreate(new RoleDTO { EntityID = admin.Entity.Id, RoleCode = code, RoleName = code + " name", RoleDesc = code, Status = 41 }));
        }

        [Test]
        public void RoleIsSavedFoundChangedAndDeleted()
        {
            User admin = UPMData.Admin("B24-BG");
            RoleDTO buyer = Save(admin, "B24-BUYER");
            // Each validate call returns false for a code or name already taken and true for a
            // free one.
            Assert.IsFalse(ServiceCall.Run(() => RoleLogic.validateRoleCode("B24-BUYER")));
            Assert.IsFalse(ServiceCall.Run(() => RoleLogic.validateRoleName("B24-BUYER name")));
            Assert.IsTrue(ServiceCall.Run(() => RoleLogic.validateRoleCode("B24-SELLER")));
            Assert.IsTrue(ServiceCall.Run(() => RoleLogic.validateRoleName("B24-SELLER name")));

            ZENSANIAList<RoleDTO> summary = ServiceCall.Run(() => RoleLogic.GetRoleSummary(new PagingOptions { PageNumber = 1, PageSize = 10 },
                new List<Filter> { Filter.Equal("Entity.Id", admin.Entity.Id) }));
            Assert.AreEqual(1, summary.TotalRecordCount);
            Assert.AreEqual("B24-BUYER name", summary.Items[0].RoleName);
            Assert.That(ServiceCall.Run(() => RoleLogic.GetALLSimpleRole()).Select(p => p.Code), Has.Member("B24-BUYER"));

            RoleDTO read = ServiceCall.Run(() => RoleLogic.GetRoleInfoById(buyer.Id));
            Assert.AreEqual(admin.Entity.Id, read.EntityID);
            read.RoleName = "Purchaser";
            read.Status = 42;
            // Saving the DTO read by id updates that role in place.
            ServiceCall.Run(() => RoleLogic.SaveOrCreate(read));
            RoleDTO changed = ServiceCall.Run(() => RoleLogic.GetRoleInfoById(buyer.Id));
            Assert.AreEqual("Purchaser", changed.RoleName);
            Assert.AreEqual(42, changed.Status);

            Assert.AreEqual(string.Empty, ServiceCall.Run(() => RoleLogic.DeleteRoleInfo(buyer.Id)));
            // Once the role is deleted, its code is free again.
            Assert.IsTrue(ServiceCall.Run(() => RoleLogic.validateRoleCode("B24-BUYER")));
            // MuDeleteGroup also deletes a role by id; here a throwaway role saved inline is
            // deleted and its code freed.
            Assert.AreEqual(string.Empty, ServiceCall.Run(() => RoleLogic.MuDeleteGroup(Save(admin, "B24-TEMP").Id)));
            Assert.IsTrue(ServiceCall.Run(() => RoleLogic.validateRoleCode("B24-TEMP")));
        }

        [Test]
        public void RoleGetsAndLosesPrivilegesFrom100On()
        {
            User admin = UPMData.Admin("B24-PR");
            int clerk = Save(admin, "B24-CLERK").Id;
            // Reads the role's privileges again on every call, so each assertion sees the state
            // after the latest change.
            System.Func<RolePrivilegeDTO> pris = () => ServiceCall.Run(() => RoleLogic.GetPris(clerk));
            Assert.IsEmpty(pris().SelectedPris);
            Assert.That(pris().UnselectedPris.Select(p => p.ID), Has.Member(102).And.No.Member(1));

            ServiceCall.Run(() => RoleLogic.AddPriToRole(clerk, 102));
            Assert.AreEqual(new[] { "UPM.USER" }, pris().SelectedPris.Select(p => p.Code).ToArray());
            Assert.That(pris().UnselectedPris.Select(p => p.ID), Has.Member(103).And.No.Member(102));
            // Adding all leaves nothing unselected, yet the role's stored privileges still lack
            // privilege 1, which is never offered.
            ServiceCall.Run(() => RoleLogic.AddAllPrisToRole(clerk));
            Assert.IsEmpty(pris().UnselectedPris);
            Assert.IsFalse(ServiceCall.Run(() => new RoleManager().GetById(clerk).BaPrivileges.Any(p => p.Id == 1)));
            // Removing 102 keeps 103, which the add-all call gave the role.
            ServiceCall.Run(() => RoleLogic.RemovePris(clerk, 102));
            Assert.That(pris().SelectedPris.Select(p => p.ID), Has.Member(103).And.No.Member(102));
            ServiceCall.Run(() => RoleLogic.RemoveAllPris(clerk));
            Assert.IsEmpty(pris().SelectedPris);
        }

        [Test]
        public void RoleThatAUserHoldsIsNotDeleted()
        {
            User admin = UPMData.Admin("B24-USE");
            RoleDTO held = Save(admin, "B24-HELD");
            // The role is attached straight to the admin's BARoles through the managers, without
            // RoleLogic.
            ServiceCall.Run(() => new UserManager().GetById(admin.Id).BARoles.Add(new RoleManager().GetById(held.Id)));

            // Both delete calls return a message instead of deleting, and the role is still found
            // by id.
            Assert.IsNotEmpty(ServiceCall.Run(() => RoleLogic.DeleteRoleInfo(held.Id)));
            Assert.IsNotEmpty(ServiceCall.Run(() => RoleLogic.MuDeleteGroup(held.Id)));
            Assert.AreEqual("B24-HELD", ServiceCall.Run(() => RoleLogic.GetRoleInfoById(held.Id)).RoleCode);
        }
    }
}
