/*
 * Checks one work center through its whole life. It is saved under a new department of a plant,
 * read back through a filtered page, changed, found in an unfiltered listing and then removed. One
 * WorkCenterLogic serves every step, and each write is followed by Reopen before the reads that
 * check it.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The work centers of an entity's departments.
    /// </summary>
    [TestFixture]
    public class WorkCenterLogicTests : OrgFixture
    {
        [Test]
        public void WorkCenterIsSavedUnderItsDepartmentListedChangedAndRemoved()
        {
            WorkCenterLogic logic = new WorkCenterLogic();
            int group = NewGroup("B31-G").Id;
            // The work center's BGEntity is expected to be this group, which reaches it through
            // the department's BGEntity taken from the plant.
            int plant = NewEntity("B31-P", group, group).Id;
            Entity entity = new EntityManager().GetById(plant);
            // The department's LevelCode is the prefix the work center's LevelCode is expected to
            // extend: P-SEW, then -W, then the code L1, gives P-SEW-WL1.
            Department sewing = new Department { DeptCode = "SEW", DeptName = "Sewing", LevelCode = "P-SEW", Entity = entity, BGEntity = entity.BGEntity };
            new DepartmentManager().Save(sewing);
            int id = logic.SaveWorkCenter(new WorkCenterDTO { EntityID = plant, DeptID = sewing.Id, WorkCenterCode = "L1", WorkCenterName = "Line 1", CapacityType = 1, UtilizationRate = 0.8m, HeadCounts = 10 });
            Reopen();

            WorkCenterDTO read = logic.GetWorkCenters(PagingOptions.Default, new List<Filter> { Filter.Equal("Entity.Id", plant) }).Items.Single();
            // Four fields are compared at once as arrays: DeptName comes from the department, and
            // CreatedUserID is expected to be the fixture's UserId.
            Assert.AreEqual(new object[] { "Line 1", "Sewing", 10, UserId }, new object[] { read.WorkCenterName, read.DeptName, read.HeadCounts, read.CreatedUserID });
            Assert.AreEqual("P-SEW-WL1", new WorkCenterManager().GetById(id).LevelCode);
            Assert.AreEqual(group, new WorkCenterManager().GetById(id).BGEntity.Id);

            read.HeadCounts = 12;
            // The DTO that was read back is saved again, so this changes the existing work center:
            // GetWorkCenterByID with the same id then shows the new head count.
            logic.SaveWorkCenter(read);
            Reopen();
            Assert.AreEqual(12, logic.GetWorkCenterByID(id).HeadCounts);
            // A PageSize of 0 with no filters is still expected to return this work center among
            // the rows.
            Assert.IsTrue(logic.GetWorkCenters(new PagingOptions { PageSize = 0 }, null).Items.Any(p => p.Id == id));

            logic.RemoveWorkCenter(new List<int> { id });
            Reopen();
            // After removal the filtered TotalRecordCount, not just the page, is expected to be
            // zero.
            Assert.AreEqual(0, logic.GetWorkCenters(PagingOptions.Default, new List<Filter> { Filter.Equal("Entity.Id", plant) }).TotalRecordCount);
        }
    }
}
