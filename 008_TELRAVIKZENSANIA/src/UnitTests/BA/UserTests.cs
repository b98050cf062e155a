/*
 * Exercises the User data-access layer against a live database through one UserManager that the
 * constructor creates and every method shares. Most methods call the manager's query helpers with
 * Filter objects, paging options, projections or named queries. Two of them go down to the raw
 * NHibernate ISession to run the GetMenu named query into UserMenuDTO rows. The four methods
 * marked [Test] either build a User with CreateNewUser or fetch one with GetFirstUser, then save,
 * reload, update or delete it. Each of these four turns any exception into Assert.Fail with the
 * exception text. Everything depends on rows already in the database, including the fixed ids used
 * below.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using NUnit.Framework;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using NHibernate;
using NHibernate.Transform;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Class containing unit tests for all User aggregate.
    /// </summary>
    [TestFixture]
    public class UserTests:UNuitTestBase
   {
       public void GetUserMenu()
       {
           // The same id both loads the User, whose LanguageCode becomes a query parameter, and
           // fills UID, so the menu is fetched for one user in that user's own language.
           int userId=100011;
          User user = manager.LoadById(userId);
           ISession session = manager.Session.GetISession();
           // AliasToBean sets each UserMenuDTO property from the result column with the same
           // alias, so the query's aliases must match names such as MenuId and ParentMenuId.
           var ret = session.GetNamedQuery("GetMenu")
              .SetInt32("UID", userId)
              .SetString("LanguageCode", user.LanguageCode)
              .SetResultTransformer(Transformers.AliasToBean(typeof(UserMenuDTO)))
              .List<UserMenuDTO>();
       }

       public void GetUserIn()
       {
           // Filter.In takes a property path and a list of values; here it matches users whose
           // Entity.Id is one of these four.
           List<string> userIds = new List<string> { "100012",
"100014",
"100015",
"100016"};
           manager.GetByCriteria(Filter.In("Entity.Id", userIds));
       }

       public void DeleteUser()
       {
           // CommitChanges follows the Delete so that the removal is committed through the
           // manager.
           manager.Delete(manager.LoadById(100002));
           manager.CommitChanges();
       }

       public void GetMenu()
       {
           int userId = 1;
           User user = manager.LoadById(userId);
           ISession session = manager.Session.GetISession();
           var ret = session.GetNamedQuery("GetMenu")
              .SetInt32("UID", userId)
              .SetString("LanguageCode", user.LanguageCode)
              .SetResultTransformer(Transformers.AliasToBean(typeof(UserMenuDTO)))
              .List<UserMenuDTO>();
       }

       public void MultiDeleteTest()
       {
           // This Delete overload takes ids rather than User objects, and the commit below applies
           // it.
           manager.Delete(new List<int>() { 100044, 100045, 100046 });
           manager.CommitChanges();
       }

       public void SessionLoad()
       {
           // Load is called on the session singleton with an entity name string and an id,
           // bypassing UserManager.
           NHibernateSessionManager.Instance.Session.GetISession().Load("NI.ZENSANIA.DataAccess.BA.BusinessObjects.User", 10000);
       }

       public void GetByBGCode()
       {
           // Two filters are passed together: one reaches through the BGEntity association to
           // EntityCode, the other tests UserName.
           manager.GetByCriteria(new List<Filter>{ Filter.Equal("BGEntity.EntityCode", "ni"),
                    Filter.Equal("UserName", "Admin") });
       }

       public void OrderByEntityCode()
       {
           PagingOptions option = PagingOptions.Default;
           // The sort key is a dotted path through the BGEntity association, and the Id > 0 filter
           // admits every user with a positive id.
           option.SortBy.Add(new SortBy("BGEntity.EntityCode"));
           manager.GetByCriteria(option, Filter.GreaterThan("Id", 0));
       }

       public void GetPrimaryUser()
       {
           // IsPrimaryAdmin holds a one-character string; this lookup compares it with Y, while
           // CreateNewUser stores T.
           manager.GetUniqueByCriteria(new Filter[] { Filter.Equal("Entity.Id", 10002) , 
                    Filter.Equal("IsPrimaryAdmin", "Y") });
       }

       public void gerPrivilege()
       {
           // The dictionary keys become named parameters of GetUserPrivilege, and the single
           // result is read as a comma-separated string of two ids.
           Dictionary<string, object> inParams = new Dictionary<string, object>{
                { "UID", 1 }
            };
           string str = manager.ExecuteUniqueResult<string>("GetUserPrivilege", inParams);
           Assert.AreEqual("100000,100001", str);


       }

       public void AddToGroup()
       {
           try
           {
               User user = CreateNewUser();
               manager.SaveOrUpdate(user);
               UserGroupManager ugManager = new UserGroupManager();
               // The group is looked up inside the new user's BGEntity, so this step depends on
               // CreateNewUser having set BGEntity.
               UserGroup ugGroup = ugManager.GetUniqueByCriteria(new Filter[] { Filter.Equal("BGEntity.Id", user.BGEntity.Id),
                    Filter.Equal("UserGroupName", "Everyone") });
               // If that entity has no Everyone group, the user is still committed, just without a
               // group.
               if (ugGroup != null)
               {
                   user.BaUsergroups.Add(ugGroup);
               }
               manager.CommitChanges();
           }
           catch (Exception exp)
           {
               Assert.Fail(exp.ToString());
           }
       }

       public void GetUserByGroups()
       {
           // The path BaUsergroups.Id filters through the user's group collection, matching users
           // in any of these three groups.
           List<int> groups = new List<int> { 1,10000,10001 };
           manager.GetByCriteria(Filter.In("BaUsergroups.Id", groups));
       }

       public void getUserLegalEntityId()
       {
           User user = manager.LoadById(1);
           // Two associations are read in a row, so this throws NullReferenceException if the user
           // has no Entity or that Entity has no LegalEntity.
           long a = user.Entity.LegalEntity.Id;
       }

       public void LoadTest()
       {
           EntityManager entityManager = new EntityManager();
           Entity entity1 = entityManager.GetById(10001);
           User user1 = manager.LoadById(10000);
           // The DTO is filled from the loaded user, reading EntityName through the Entity
           // association. The asserts below compare it with fixed values stored for user 10000.
           resultDto result = new resultDto
           {
               id = user1.Id,
               EntityName = user1.Entity.EntityName,
               UName = user1.UserName
           };


           Assert.AreEqual("测试机构", result.EntityName);
           Assert.AreEqual(10000, result.id);
           Assert.AreEqual("fenvinor", result.UName);
       }

       public void SearchTest()
       {
           // Search takes a projection lambda that builds one resultDto per user and leaves BGName
           // unset.
           manager.Search<resultDto>(PagingOptions.AllRecord,
               p => new resultDto
               {
                   id = p.Id,
                   EntityName = p.Entity.EntityName,
                   UName = p.UserName
               });
       }

       public void SearchFilterTest()
       {
           // Uses the same projection as SearchTest, narrowed by an equality filter on UserName.
           manager.Search<resultDto>(
               new List<Filter> { Filter.Equal("UserName", "fenvinor") },
               PagingOptions.AllRecord,
               p => new resultDto
               {
                   id = p.Id,
                   EntityName = p.Entity.EntityName,
                   UName = p.UserName
               });
       }



        public void UpdateTest()
        {
            // No Update call is made; the changed FullName reaches the database through
            // CommitChanges.
            User user = manager.GetById(10000);
            user.FullName = "Fenvinor_Admin";
            manager.CommitChanges();
        }

        /// <summary>
        /// Projection target for LoadTest, SearchTest and SearchFilterTest. None of the three sets
        /// BGName.
        /// </summary>
        private class resultDto
        {
            public int id { get; set; }

            public string EntityName { get; set; }

            public string UName { get; set; }

            public string BGName { get; set; }
        }

        /// <summary>
        /// Created in the constructor and shared by every test and helper in this fixture.
        /// </summary>
        protected UserManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserTests"/> class.
        /// </summary>
        public UserTests()
        {
            manager = new UserManager();
        }

        /// <summary>
        /// Create a new instance of a User with valid values.
        /// </summary>
        /// <returns>A new instance of a User.</returns>
        protected User CreateNewUser()
        {
            User newUser = new User();
            newUser.UserName = "Test Test Test Test Test T";
            newUser.FullName = "Test Test ";
            newUser.Email = "Test Te";
            newUser.EffectiveDate = DateTime.Now;
            newUser.ExpirationDate = DateTime.Now;
            newUser.PasswordStartDate = DateTime.Now;
            newUser.PasswordExpireDate = DateTime.Now;
            newUser.IsPrimaryAdmin = "T";
            newUser.LanguageCode = "Te";
            newUser.Status = 0;
            UserManager managerCreatedUserId = new UserManager();
            // CreatedUser, UpdatedUser, Entity and BGEntity each take element [0] of GetAll(1)
            // from a separate manager instance. The [0] index throws if the User or Entity table
            // comes back empty.
            newUser.CreatedUser = managerCreatedUserId.GetAll(1)[0];
            newUser.CreatedDate = DateTime.Now;
            newUser.UpdatedDate = DateTime.Now;
            newUser.Version = null;
            UserManager managerUpdatedUserId = new UserManager();
            newUser.UpdatedUser = managerUpdatedUserId.GetAll(1)[0];
            newUser.UserId = Guid.Empty;
            EntityManager managerEntityId = new EntityManager();
            newUser.Entity = managerEntityId.GetAll(1)[0];
            EntityManager managerBGEntityId = new EntityManager();
            newUser.BGEntity = managerBGEntityId.GetAll(1)[0];
            return newUser;
        }

        /// <summary>
        /// Attempt to load an existing User.
        /// If not fails the Assert.
        /// </summary>
        /// <returns>An existing instance of User.</returns>
        protected User GetFirstUser()
        {
            IList<User> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so list[0] is only reached when a row came back.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        /// <summary>
        /// Unit tests for User.
        /// 模拟persist操作，用于创建新表记录行。
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                User user = CreateNewUser();
                // The value returned by Save is only checked for null, and CommitChanges runs
                // before that check.
                object obj = manager.Save(user);
                manager.CommitChanges();
                Assert.IsNotNull(obj);
            }
            catch (Exception exp)
            {
                // A failed Assert.IsNotNull also lands here, because NUnit's assertion exception
                // derives from Exception. It is then reported again through Assert.Fail with its
                // full text.
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for User.
        /// 模拟读操作，读取指定的表记录。
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                User user = CreateNewUser();
                manager.Save(user);
                User anotherUser = manager.GetById(user.Id);
                // Assert.AreEqual passes if GetById returns the same instance or one that User's
                // equality treats as equal.
                Assert.AreEqual(user, anotherUser);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for User.
        /// 模拟修改操作，修改指定的表记录。
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                User user = GetFirstUser();
                // UserId is the changed field; the assert checks that GetById shows the value
                // passed to Update.
                user.UserId = Guid.Empty;
                manager.Update(user);                
                User anotherUser = manager.GetById(user.Id);
                Assert.AreEqual(user.UserId, anotherUser.UserId);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for User.
        /// 模拟删除操作，并使数据回滚，以保证数据的原子性，进而不影响其他测试。
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                User user = GetFirstUser();
                manager.Delete(user);
                user = manager.GetById(user.Id);
                Assert.IsNull(user);

            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

       

        /// <summary>
        /// Result row of the GetMenu named query.
        /// </summary>
        [DataContract]
        public class UserMenuDTO
        {
            /// <summary>
            /// Each DataMember name must match a GetMenu column alias for AliasToBean to fill it,
            /// and DataMember also marks the property for DataContract serialization.
            /// </summary>
            [DataMember]
            public string ApplicationCode { get; set; }
            [DataMember]
            public int Grade { get; set; }
            [DataMember]
            public int MenuId { get; set; }
            [DataMember]
            public string MenuCode { get; set; }
            [DataMember]
            public string MenuName { get; set; }
            [DataMember]
            public string Url { get; set; }
            [DataMember]
            public int ParentMenuId { get; set; }
            [DataMember]
            public string LanguageCode { get; set; }
           
        }

    }
}
