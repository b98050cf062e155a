/*
 * Builds a business group with its admin, a shop entity, a user and a user group, then grants
 * roles or privileges level by level and checks what GetAuthorityInfo offers each level. The
 * system level is addressed by the profit-centre code given to UPMData.Admin, so the grants on 26
 * and 27 reach the groups made with those codes. Grant adds one authority and reads it back;
 * Offered reduces one SelectOption bucket to sorted source ids.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Authorities, the roles and privileges granted down the line system (profit centre) → business group →
    /// entity, user group or user: each level is offered what the level above it holds.
    /// </summary>
    [TestFixture]
    public class UPMAuthorityLogicTests
    {
        /// <summary>
        /// Adds one authority, then reads it back by object type, object id, source type and source
        /// id; Single expects exactly one match. The filter takes a one-letter object type: Company
        /// E, UserGroup G, User U.
        /// </summary>
        private static AuthorityDTO Grant(AuthorityType type, int objectId, string sourceType, int sourceId, int? sourceAuthorityId = null)
        {
            AuthorityDTO authority = new AuthorityDTO { ObjectType = type, ObjectID = objectId, SourceType = sourceType, SourceID = sourceId, SourceAuthorityID = sourceAuthorityId };
            ServiceCall.Run(() => AuthorityLogic.AddAuthority(new List<AuthorityDTO> { authority }));
            return ServiceCall.Run(() => AuthorityLogic.GetAuthorityList(new List<Filter>
            {
                Filter.Equal("ObjectType", type == AuthorityType.Company ? "E" : type == AuthorityType.UserGroup ? "G" : type == AuthorityType.User ? "U" : ""),
                Filter.Equal("ObjectID", objectId), Filter.Equal("SourceType", sourceType), Filter.Equal("SourceID", sourceId)
            })).Single();
        }

        private static int[] Offered(int objectId, AuthorityType type, AuthorityClass kind, SelectOption option)
        {
            // Sorted ascending so the comparisons do not depend on the returned order.
            return ServiceCall.Run(() => AuthorityLogic.GetAuthorityInfo(objectId, type, kind))[option].Select(p => p.SourceID).OrderBy(p => p).ToArray();
        }

        [Test]
        public void RolesGrantedToALevelAreOfferedToTheLevelsBelow()
        {
            User admin = UPMData.Admin("B26-BG", 26);
            Entity shop = new Entity { EntityCode = "B26-SHOP", EntityName = "Shop", Status = 41, BGEntity = admin.BGEntity };
            new EntityManager().Save(shop);
            User user = new User { UserName = "max", IsPrimaryAdmin = "N", Status = 41, Entity = shop, BGEntity = admin.BGEntity };
            new UserManager().Save(user);
            int group = ServiceCall.Run(() => UserGroupLogic.SaveOrCreate(new UserGroupSummaryDTO { EntityId = admin.BGEntity.Id, UserGroupName = "B26", CreatedUserID = admin.Id, UpdatedUserID = admin.Id })).Id;
            int[] roles = new[] { "B26-A", "B26-B" }.Select(p => ServiceCall.Run(() => RoleLogic.SaveOrCreate(new RoleDTO { EntityID = admin.Entity.Id, RoleCode = p, RoleName = p + " name", Status = 41 })).Id).ToArray();
            Assert.That(roles, Is.All.GreaterThan(100));
            // Both roles are granted to the system level with source type R, so the business group
            // is offered both.
            Grant(AuthorityType.System, 26, "R", roles[0]);
            Grant(AuthorityType.System, 26, "R", roles[1]);

            Assert.AreEqual(roles, Offered(admin.BGEntity.Id, AuthorityType.Company, AuthorityClass.Role, SelectOption.Available));
            AuthorityDTO bg = Grant(AuthorityType.Company, admin.BGEntity.Id, "R", roles[0]);
            Assert.AreEqual("B26-A", bg.SourceCode);
            Assert.AreEqual("B26-A name", bg.SourceName);
            Assert.AreEqual(AuthorityType.Company, bg.ObjectType);
            // Once granted, the held role shows under Temporary and only the other role stays
            // Available.
            Assert.AreEqual(new[] { roles[0] }, Offered(admin.BGEntity.Id, AuthorityType.Company, AuthorityClass.Role, SelectOption.Temporary));
            Assert.AreEqual(new[] { roles[1] }, Offered(admin.BGEntity.Id, AuthorityType.Company, AuthorityClass.Role, SelectOption.Available));

            // The shop and the user group are offered what the business group holds, roles[0]. The
            // user, whose entity is the shop, is offered nothing until the shop holds it.
            Assert.AreEqual(new[] { roles[0] }, Offered(shop.Id, AuthorityType.Company, AuthorityClass.Role, SelectOption.Available));
            Assert.AreEqual(new[] { roles[0] }, Offered(group, AuthorityType.UserGroup, AuthorityClass.Role, SelectOption.Available));
            Assert.IsEmpty(Offered(user.Id, AuthorityType.User, AuthorityClass.Role, SelectOption.Available));
            // The shop's grant passes bg.Id as SourceAuthorityID, linking it to the business
            // group's authority.
            AuthorityDTO inShop = Grant(AuthorityType.Company, shop.Id, "R", roles[0], bg.Id);
            Assert.AreEqual(bg.Id, inShop.SourceAuthorityID);
            Assert.AreEqual(new[] { roles[0] }, Offered(user.Id, AuthorityType.User, AuthorityClass.Role, SelectOption.Available));

            // Removing the shop's grant takes the role out of the user's offer and out of the
            // shop's Temporary list.
            ServiceCall.Run(() => AuthorityLogic.RemoveAutority(new List<int> { inShop.Id }));
            Assert.IsEmpty(Offered(user.Id, AuthorityType.User, AuthorityClass.Role, SelectOption.Available));
            Assert.IsEmpty(Offered(shop.Id, AuthorityType.Company, AuthorityClass.Role, SelectOption.Temporary));
        }

        [Test]
        public void PrivilegesFrom100OnAreOfferedToTheSystemAndDownFromThere()
        {
            User admin = UPMData.Admin("B26-PR", 27);
            // Before any grant, the system is offered privileges 101 to 103 but not 1.
            Assert.That(Offered(27, AuthorityType.System, AuthorityClass.Privilege, SelectOption.Available), Is.SupersetOf(new[] { 101, 102, 103 }).And.No.Member(1));
            Grant(AuthorityType.System, 27, "P", 102);

            Assert.AreEqual(new[] { 102 }, Offered(27, AuthorityType.System, AuthorityClass.Privilege, SelectOption.Temporary));
            Assert.That(Offered(27, AuthorityType.System, AuthorityClass.Privilege, SelectOption.Available), Has.Member(103).And.No.Member(102));
            // The business group is offered only the privilege the system holds. Granting it
            // returns that privilege's name, Users, and leaves nothing available.
            Assert.AreEqual(new[] { 102 }, Offered(admin.BGEntity.Id, AuthorityType.Company, AuthorityClass.Privilege, SelectOption.Available));
            Assert.AreEqual("Users", Grant(AuthorityType.Company, admin.BGEntity.Id, "P", 102).SourceName);
            Assert.IsEmpty(Offered(admin.BGEntity.Id, AuthorityType.Company, AuthorityClass.Privilege, SelectOption.Available));
        }
    }
}
