using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// What the user and rights calls start from: a business group (an active, initialised entity that is its own
    /// group) and its primary administrator, who creates the rest; made directly, as the system's first rows are.
    /// </summary>
    public static class UPMData
    {
        public static User Admin(string bgCode, int pcCode = 7)
        {
            EntityManager entities = new EntityManager();
            // A new entity has no id until it is saved, so it can point at itself as its own
            // business group only in the update after the save. The administrator is made its own
            // creator the same way.
            Entity bg = new Entity { EntityCode = bgCode, EntityName = bgCode, PCCode = pcCode, Status = 41, SolutionType = 1, InitFlag = "1" };
            entities.Save(bg);
            bg.BGEntity = bg;
            entities.Update(bg);
            UserManager users = new UserManager();
            User admin = new User { UserName = "admin", IsPrimaryAdmin = "Y", Status = 41, Entity = bg, BGEntity = bg };
            users.Save(admin);
            admin.CreatedUser = admin.UpdatedUser = admin;
            users.Update(admin);
            return admin;
        }
    }
}
