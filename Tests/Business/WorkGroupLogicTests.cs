/*
 * Exercises WorkGroupLogic through one shared instance plus its static members. One helper creates
 * a group entity with a sales department and a work group of the seller role; another adds seller
 * contacts linked to user ids. The first test adds members by two routes, checks the counts, the
 * selected and unselected contacts and the lookups by user and role, then removes a member,
 * renames the group and deletes it once it is empty. The second test registers three quote
 * recipient codes, refreshes GlobalSettings, and checks which codes remain selected after
 * overlapping adds and a remove.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Work groups of an entity's contacts, and the group codes a work group answers for.
    /// </summary>
    [TestFixture]
    public class WorkGroupLogicTests : OrgFixture
    {
        /// <summary>
        /// One logic object serves both tests; the static members of WorkGroupLogic are called on
        /// the type instead.
        /// </summary>
        private readonly WorkGroupLogic logic = new WorkGroupLogic();

        private WorkGroupDTO NewWorkGroup(string code, out int shop)
        {
            // The new group serves as both the department's Entity and its BGEntity.
            shop = NewGroup(code + "-E").Id;
            Entity entity = new EntityManager().GetById(shop);
            Department sales = new Department { DeptCode = code, DeptName = "Sales", LevelCode = code, Entity = entity, BGEntity = entity };
            new DepartmentManager().Save(sales);
            // The work group's type is the seller contact role that the lookups below filter by,
            // so a query for Procurement finds nothing.
            int id = logic.SaveWorkGroup(new WorkGroupDTO { EntityID = shop, DeptID = sales.Id, WorkGroupCode = code, WorkGroupName = code + " team", WorkGroupType = (int)ContactRoleTypeEnum.SellerContactRole, Status = 41 });
            return logic.GetWorkGroupById(id);
        }

        private static int NewContact(int shop, string code, int userId)
        {
            // Each contact carries the seller role and a user id, which lets GetWorkGroupByUserId
            // reach a work group through the contact's user.
            return EntityLogic.SaveOrCreateContact(new ContactDTO { EntityID = shop, ContactCode = code, ContactName = code, ContactRoleType = (int)ContactRoleTypeEnum.SellerContactRole, UserID = userId }).Id;
        }

        [Test]
        public void WorkGroupTakesContactsOfItsEntityAndLetsThemGo()
        {
            int shop;
            WorkGroupDTO team = NewWorkGroup("B30", out shop);
            int anna = NewContact(shop, "ANNA", 301), ben = NewContact(shop, "BEN", 302), carl = NewContact(shop, "CARL", 303);
            // AddContact and SaveGroupUser are two ways to add a member; both members are counted
            // below, while CARL stays outside the group.
            WorkGroupLogic.AddContact(team.Id, new List<int> { anna });
            logic.SaveGroupUser(new WorkGroupDetailDTO { WorkGroupID = team.Id, ContactID = ben, Comments = "lead" });
            Reopen();

            Assert.AreEqual(2, logic.GetGroupUserSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("WorkGroup.Id", team.Id) }).TotalRecordCount);
            Assert.AreEqual(new[] { "ANNA", "BEN" }, EntityLogic.GetContactListsByWorkGroup(team.Id).Select(p => p.ContactCode).OrderBy(p => p).ToArray());
            // All is expected to hold every seller contact of the shop, and None those outside the
            // work group, here only CARL.
            Dictionary<SelectOption, List<ContactDTO>> info = WorkGroupLogic.GetContactInfo(shop, team.Id, (int)ContactRoleTypeEnum.SellerContactRole, PagingOptions.Default);
            Assert.AreEqual(new[] { anna, ben, carl }, info[SelectOption.All].Select(p => p.Id).OrderBy(p => p).ToArray());
            Assert.AreEqual(new[] { carl }, info[SelectOption.None].Select(p => p.Id).ToArray());
            // User 302 is BEN's user, a member of the group; 303 is CARL's, who belongs to no work
            // group, so the lookup gives null, as it does for BEN under a role the group lacks.
            Assert.AreEqual("B30", logic.GetWorkGroupByUserId(302, ContactRoleTypeEnum.SellerContactRole).WorkGroupCode);
            Assert.IsNull(logic.GetWorkGroupByUserId(303, ContactRoleTypeEnum.SellerContactRole));
            Assert.IsNull(logic.GetWorkGroupByUserId(302, ContactRoleTypeEnum.Procurement));

            List<Filter> ofShop = new List<Filter> { Filter.Equal("Entity.Id", shop) };
            Assert.AreEqual("Sales", logic.GetWorkGroupSummary(PagingOptions.Default, ofShop).Items.Single().DeptName);
            // A PageSize of 0 with no filters still includes the team among the results.
            Assert.IsTrue(logic.GetWorkGroupSummary(new PagingOptions { PageSize = 0 }, null).Items.Any(p => p.Id == team.Id));
            Assert.IsTrue(logic.GetWorkGroupByType((int)ContactRoleTypeEnum.SellerContactRole).Any(p => p.Id == team.Id));
            Assert.AreEqual(team.Id, WorkGroupLogic.GetWorkGroupList(ofShop).Single().Id);
            Assert.AreEqual(team.Id, WorkGroupLogic.GetWorkGroupList(shop, ContactRoleTypeEnum.SellerContactRole).Single().Id);
            Assert.AreEqual(0, WorkGroupLogic.GetWorkGroupList(shop, ContactRoleTypeEnum.Procurement).Count);

            Reopen(); // the work group's members, read above, would bring the removed one back
            WorkGroupLogic.RemoveContact(team.Id, new List<int> { ben });
            team.WorkGroupName = "Counter team";
            logic.SaveWorkGroup(team);
            Reopen();
            // Only ANNA remains after BEN is removed, and saving the renamed group after the
            // removal does not bring him back.
            Assert.AreEqual(new[] { "ANNA" }, EntityLogic.GetContactListsByWorkGroup(team.Id).Select(p => p.ContactCode).ToArray());
            Assert.AreEqual("Counter team", logic.GetWorkGroupById(team.Id).WorkGroupName);

            WorkGroupLogic.RemoveContact(team.Id, new List<int> { anna });
            // ANNA is removed first, so the group has no members when it is deleted.
            logic.RemoveWorkGroup(new List<int> { team.Id });
            Reopen();
            Assert.AreEqual(0, logic.GetWorkGroupSummary(PagingOptions.Default, ofShop).TotalRecordCount);
        }

        [Test]
        public void WorkGroupAnswersForGroupCodesOfItsKind()
        {
            // The dictionary type's Id is the QuoteRecipientGroups value as a string, and the
            // codes saved under it become the All list once GlobalSettings.Refresh reloads them.
            var type = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.DictionaryType { Id = ((int)DictionaryType.QuoteRecipientGroups).ToString(), DictionaryTypeName = "Quote recipients" };
            new DictionaryTypeManager().Save(type);
            foreach (int code in new[] { 1, 2, 3 })
            {
                new DictionaryManager().Save(new Dictionary { DicValue = code, SeqNumber = code, IsDefault_Bool = false, Status = 41, DictionaryTypeCoDictionaryType = type });
            }
            GlobalSettings.Refresh();
            int shop;
            int team = NewWorkGroup("B30-Q", out shop).Id;

            // Adding 1 and 2, then 2 and 3, overlaps on 2, and removing 1 leaves 2 and 3; since
            // Selected is expected to be exactly those two, the repeated 2 must be stored once.
            WorkGroupLogic.AddGroupCode(team, new List<int> { 1, 2 });
            WorkGroupLogic.AddGroupCode(team, new List<int> { 2, 3 });
            WorkGroupLogic.RemoveGroupCode(team, new List<int> { 1 });
            Reopen();

            // All lists every code of the kind, Selected lists the team's codes, and None lists
            // the rest.
            Dictionary<SelectOption, List<int>> info = WorkGroupLogic.GetGroupInfo((int)ActionGroupType.QuoteRecipientGroup, team);
            Assert.AreEqual(new[] { 1, 2, 3 }, info[SelectOption.All].ToArray());
            Assert.AreEqual(new[] { 2, 3 }, info[SelectOption.Selected].OrderBy(p => p).ToArray());
            Assert.AreEqual(new[] { 1 }, info[SelectOption.None].ToArray());
        }
    }
}
