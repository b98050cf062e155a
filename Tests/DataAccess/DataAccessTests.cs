/*
 * Runs the project's managers against the database. It covers a storage area's save, read, update
 * and delete; criteria filtering with paging; the GetUserPrivilege named query; the allocation
 * behind SqlSearchManager.AllocateAdjustmentItem; and workflow template versions. Each test saves
 * its own rows under its own codes. ReopenSession closes the session between writing and reading,
 * so reads do not come from objects the old session still holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SqlSearch;

namespace TELRAVIK.ZENSANIA.Tests.DataAccess
{
    /// <summary>
    /// The data access framework on the project's own business objects: the mapping, the managers, the named queries and procedures.
    /// </summary>
    [TestFixture]
    public class DataAccessTests
    {
        /// <summary>
        /// Only closes the current session; later manager calls use whatever session
        /// NHibernateSessionManager hands out next.
        /// </summary>
        private static void ReopenSession()
        {
            NHibernateSessionManager.Instance.Session.Close();
        }

        /// <summary>
        /// Each caller passes a code of its own, so entities saved by different tests sharing the
        /// database stay apart.
        /// </summary>
        private static Entity NewEntity(string code)
        {
            Entity entity = new Entity { EntityCode = code, EntityName = code + " shop" };
            new EntityManager().Save(entity);
            return entity;
        }

        [Test]
        public void StorageAreaWithItsEntityAndWarehouseIsSavedReadUpdatedAndDeleted()
        {
            Entity entity = NewEntity("CRUD");
            Warehouse warehouse = new Warehouse { WarehouseCode = "W1", WarehouseName = "Main", Entity = entity };
            new WarehouseManager().Save(warehouse);
            StorageArea area = new StorageArea { StorageAreaCode = "A1", StorageAreaName = "Shelf", Entity = entity, Warehouse = warehouse };
            new StorageAreaManager().Save(area);
            ReopenSession();

            StorageArea read = new StorageAreaManager().GetById(area.Id);
            Assert.AreEqual("CRUD", read.Entity.EntityCode);
            Assert.AreEqual("Main", read.Warehouse.WarehouseName);
            // Read in a fresh session, the warehouse's storage-area collection holds the one area
            // saved for it.
            Assert.AreEqual(1, new WarehouseManager().GetById(warehouse.Id).BaStorageareamember.Count);

            read.StorageAreaName = "Cold shelf";
            new StorageAreaManager().Update(read);
            ReopenSession();
            Assert.AreEqual("Cold shelf", new StorageAreaManager().GetById(area.Id).StorageAreaName);

            // The area is read again first so the delete acts on an object of the current session,
            // not one from the closed session.
            new StorageAreaManager().Delete(new StorageAreaManager().GetById(area.Id));
            ReopenSession();
            // GetById gives null for a missing id, which is how the delete is confirmed.
            Assert.IsNull(new StorageAreaManager().GetById(area.Id));
        }

        [Test]
        public void CriteriaFilterOnAssociationsPageAndSort()
        {
            Entity north = NewEntity("NORTH");
            Entity south = NewEntity("SOUTH");
            StorageAreaManager manager = new StorageAreaManager();
            // Three areas go to NORTH and one to SOUTH; the filter on Entity.EntityCode alone
            // already leaves S1 out.
            foreach (string code in new[] { "N1", "N2", "N3" })
            {
                manager.Save(new StorageArea { StorageAreaCode = code, Entity = north });
            }
            manager.Save(new StorageArea { StorageAreaCode = "S1", Entity = south });
            ReopenSession();

            // Page 1 of size 2, sorted descending by code: of the three matches N1, N2 and N3, the
            // page holds N3 and N2, while TotalRecordCount still counts all three.
            PagingOptions paging = new PagingOptions { PageNumber = 1, PageSize = 2 };
            paging.SortBy.Add(new SortBy("StorageAreaCode", false));
            ZENSANIAList<StorageArea> page = new StorageAreaManager().GetByCriteria(paging,
                new List<Filter> { Filter.Equal("Entity.EntityCode", "NORTH"), Filter.Like("StorageAreaCode", "N") });

            Assert.AreEqual(3, page.TotalRecordCount);
            Assert.AreEqual(new[] { "N3", "N2" }, page.Items.Select(p => p.StorageAreaCode).ToArray());
        }

        [Test]
        public void UserPrivilegesComeFromHimHisRolesAndHisGroups()
        {
            PrivilegeManager privileges = new PrivilegeManager();
            // Five privileges, P1 to P5. P5 (granted[4]) is given to no one, so it must not appear
            // in the result.
            Privilege[] granted = Enumerable.Range(1, 5).Select(p => new Privilege { PrivilegeCode = "P" + p }).ToArray();
            foreach (Privilege privilege in granted)
            {
                privileges.Save(privilege);
            }
            Role role = new Role { RoleCode = "R1", RoleName = "Buyer" };
            // Each route is used once: P1 directly on the user, P2 through the user's role, P3
            // directly on the group, and P4 through the group's role.
            role.BaPrivileges.Add(granted[1]);
            new RoleManager().Save(role);
            Role groupRole = new Role { RoleCode = "R2", RoleName = "Clerk" };
            groupRole.BaPrivileges.Add(granted[3]);
            new RoleManager().Save(groupRole);
            User user = new User { UserName = "ann" };
            user.BAPrivileges.Add(granted[0]);
            user.BARoles.Add(role);
            UserManager users = new UserManager();
            users.Save(user);
            UserGroup group = new UserGroup { UserGroupName = "buyers" };
            group.BAPrivileges.Add(granted[2]);
            group.BARoles.Add(groupRole);
            group.BaUsers.Add(user);
            new UserGroupManager().Save(group);
            ReopenSession();

            string userPrivilege = new UserManager().ExecuteUniqueResult<string>("GetUserPrivilege",
                new Dictionary<string, object> { { "UID", user.Id } });

            // The comparison is exact: the query must return the ids of P1 to P4, joined by commas
            // in the order they were saved.
            Assert.AreEqual(string.Join(",", granted.Take(4).Select(p => p.Id.ToString()).ToArray()), userPrivilege);
        }

        [Test]
        public void AdjustmentTakesTheOldestStockAndRefusesAShortfall()
        {
            Entity entity = NewEntity("ADJ");
            StorageArea area = new StorageArea { StorageAreaCode = "ADJ-A", Entity = entity };
            new StorageAreaManager().Save(area);
            Item item = new Item { ItemCode = "I1" };
            new ItemManager().Save(item);
            InvSummaryManager summaries = new InvSummaryManager();
            // L1 is the older lot with 5 and L2 the newer with 10, 15 in all.
            InvSummary older = new InvSummary { Entity = entity, StorageArea = area, Item = item, LotNo = "L1", BalanceQty = 5, CheckInDate = new DateTime(2020, 1, 1) };
            InvSummary newer = new InvSummary { Entity = entity, StorageArea = area, Item = item, LotNo = "L2", BalanceQty = 10, CheckInDate = new DateTime(2021, 1, 1) };
            summaries.Save(older);
            summaries.Save(newer);
            // Two write-offs of 8 each, 16 in all, one more than the 15 in stock.
            InvAdjustment first = WriteOff(entity, area, item, 8);
            InvAdjustment second = WriteOff(entity, area, item, 8);

            // The first write-off takes the older lot first, all 5 of L1 and then 3 of L2, which
            // leaves 7 in L2.
            SqlSearchManager.AllocateAdjustmentItem(first.Id, "#.##", 0);

            // The second write-off of 8 exceeds the 7 left, so it throws, and no allocation rows
            // are written for it (checked at 271).
            Assert.Throws<InsufficientInventoryException>(() => SqlSearchManager.AllocateAdjustmentItem(second.Id, "#.##", 0));
            ReopenSession();
            IList<InvAdjustmentAllocDetail> allocated = new InvAdjustmentAllocDetailManager().GetAll();
            Assert.AreEqual(new[] { "L1:5", "L2:3" }, allocated.Where(p => p.InvAdjustment.Id == first.Id)
                .OrderBy(p => p.LotNo).Select(p => p.LotNo + ":" + p.BaseQty.ToString("0.##")).ToArray());
            Assert.IsFalse(allocated.Any(p => p.InvAdjustment.Id == second.Id));
        }

        private static InvAdjustment WriteOff(Entity entity, StorageArea area, Item item, decimal qty)
        {
            InvAdjustment adjustment = new InvAdjustment { InvAdjustmentCode = "IA" + qty, MMTypeCode = 20, Entity = entity, StorageArea = area };
            new InvAdjustmentManager().Save(adjustment);
            new InvAdjustmentDetailManager().Save(new InvAdjustmentDetail
            {
                InvAdjustment = adjustment, LineNumber = 1, Item = item, StorageArea = area, Qty = qty, BaseQty = qty, LineStatus = 10
            });
            return adjustment;
        }

        [Test]
        public void NewWorkflowTemplateVersionIsTheLatest()
        {
            WFTemplateManager manager = new WFTemplateManager();
            User user = new User { UserName = "wf" };
            new UserManager().Save(user);
            foreach (string name in new[] { "v1", "v2" })
            {
                manager.AddWFTemplate(new WFTemplate { EntityID = 77, MsgTypeCode = 5, TemplateName = name, CreatedUser = user, UpdatedUser = user });
            }
            ReopenSession();

            // Entity 77 is used only here, and both templates above were added for it through
            // AddWFTemplate.
            List<int> latest = new WFTemplateManager().GetLatestWFTemplateIdsByEntityId(77);

            WFTemplate template = new WFTemplateManager().GetById(latest.Single());
            Assert.AreEqual("v2", template.TemplateName);
            // The second AddWFTemplate for the same entity produced version 2, and that is the
            // template returned as the latest.
            Assert.AreEqual(2, template.TemplateVersion);
        }
    }
}
