/*
 * Builds a work centre under a plant entity that has a parent group entity, together with a
 * department and a user. The work centre is then taken through WorkCenterFactory to a
 * WorkCenterDTO and back, the way WorkCenterLogic uses it. The edited DTO is turned into a domain
 * object and saved with SaveOrUpdate. Reading it again in a fresh session checks that the edits
 * stuck, that the department, group entity and creating user came through, and that the level code
 * was derived from the department's.
 */
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Factory
{
    /// <summary>
    /// The 005 factories between the 008 business objects and the 009 DTOs, as the Logic classes call them.
    /// </summary>
    [TestFixture]
    public class FactoryTests
    {
        [Test]
        public void WorkCenterGoesToItsDTOAndBackWithItsEntityAndDepartment()
        {
            // This user fills CreatedUser and UpdatedUser on both the department and the work
            // centre.
            User user = new User { UserName = "planner" };
            new UserManager().Save(user);
            Entity group = new Entity { EntityCode = "WC-BG", EntityName = "Group" };
            new EntityManager().Save(group);
            Entity plant = new Entity { EntityCode = "WC-PLANT", EntityName = "Plant", BGEntity = group };
            new EntityManager().Save(plant);
            Department sewing = new Department { DeptCode = "D1", DeptName = "Sewing", LevelCode = "P-D1", Entity = plant, BGEntity = group, CreatedUser = user, UpdatedUser = user };
            new DepartmentManager().Save(sewing);
            WorkCenter center = new WorkCenter { WorkCenterCode = "WC1", WorkCenterName = "Line 1", CapacityType = 1, UtilizationRate = 0.8m, Entity = plant, BGEntity = group, DeptDepartment = sewing, CreatedUser = user, UpdatedUser = user };
            new WorkCenterManager().Save(center);
            // The session is closed so the loads below are not served the objects saved above.
            NHibernateSessionManager.Instance.Session.Close();

            // WorkCenterLogic.GetWorkCenterByID, then SaveWorkCenter with the edited DTO
            WorkCenterDTO dto = WorkCenterFactory.ConvertDomainToDTO(new WorkCenterManager().LoadById(center.Id));
            Assert.AreEqual("Sewing", dto.DeptName);
            Assert.AreEqual(plant.Id, dto.EntityID);
            dto.WorkCenterName = "Line 2";
            dto.HeadCounts = 12;
            WorkCenter domain = WorkCenterFactory.ConvertDTOToDomain(dto);
            new WorkCenterManager().SaveOrUpdate(domain);
            NHibernateSessionManager.Instance.Session.Close();

            WorkCenter read = new WorkCenterManager().GetById(center.Id);
            Assert.AreEqual("Line 2", read.WorkCenterName);
            Assert.AreEqual(12, read.HeadCounts);
            Assert.AreEqual(sewing.Id, read.DeptDepartment.Id);
            Assert.AreEqual(group.Id, read.BGEntity.Id);
            // No LevelCode was set on the work centre, so it was derived during the save: the
            // department's "P-D1", then "-W", then the work centre code "WC1", giving "P-D1-WWC1".
            Assert.AreEqual("P-D1-WWC1", read.LevelCode);
            // The creator must survive the DTO round trip and the save that follows it.
            Assert.AreEqual(user.Id, read.CreatedUser.Id);
        }
    }
}
