/*
 * Tests the menu logic. A root menu and a child under it are saved with their per-language names,
 * read back after the session is closed, renamed and given a second language, and then the child
 * is deleted. A second test pages through filtered resources. Every test uses one entity, created
 * on the first SetUp and reused through _entityId.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The menu tree of an application, its names in each language and the resources a menu opens.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class MenuLogicTests
    {
        /// <summary>
        /// Id of the entity every menu belongs to; zero until the first SetUp saves it.
        /// </summary>
        private int _entityId;

        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
            // NUnit keeps one fixture instance for all its tests, so this check creates the entity
            // only once.
            if (_entityId == 0)
            {
                Entity entity = new Entity { EntityCode = "B8-HQ", EntityName = "HQ" };
                new EntityManager().Save(entity);
                _entityId = entity.Id;
            }
        }

        /// <summary>
        /// A root (null parent) is marked IsBottom "N" and a child "Y"; each menu starts with only
        /// its en-US name.
        /// </summary>
        private MenuDTO NewMenu(string code, string english, int? parentId)
        {
            return new MenuDTO
            {
                ApplicationCode = "B8-APP", MenuCode = code, EntityID = _entityId, ParentMenuID = parentId, IsBottom = parentId == null ? "N" : "Y",
                Langs = new List<MenuLnDTO> { new MenuLnDTO { LanguageCode = "en-US", MenuName = english } }
            };
        }

        [Test]
        public void MenuTreeIsSavedReadChangedAndDeleted()
        {
            MenuDTO stock = MenuLogic.SaveNode(NewMenu("B8-STOCK", "Stock", null));
            MenuDTO count = MenuLogic.SaveOrUpdate(NewMenu("B8-COUNT", "Counting", stock.Id));
            NHibernateSessionManager.Instance.Session.Close();

            // GetMenu returns every menu of the application; the codes are sorted so the assertion
            // does not depend on the order in which they come back.
            Assert.AreEqual(new[] { "B8-COUNT", "B8-STOCK" }, MenuLogic.GetMenu("B8-APP").Items.Select(p => p.MenuCode).OrderBy(p => p).ToArray());
            MenuDTO read = MenuLogic.GetMenubyInfoId(count.Id);
            // MenuText is the en-US name under the fixture's UI culture, and the parent's text and
            // Id come back with the child.
            Assert.AreEqual(new object[] { "Counting", "Stock", stock.Id }, new object[] { read.MenuText, read.ParentMenuText, read.ParentMenuID });
            Assert.AreEqual(1, MenuLogic.CheckParentMenuCount(stock.Id));
            // ValidateMenuCode is false for a code already in use and true for an unused one.
            Assert.IsFalse(MenuLogic.ValidateMenuCode("B8-COUNT"));
            Assert.IsTrue(MenuLogic.ValidateMenuCode("B8-NONE"));

            read.Langs.Single().MenuName = "Stocktaking";
            read.Langs.Add(new MenuLnDTO { LanguageCode = "zh-CN", MenuName = "盘点" });
            // Saving the read DTO changes the existing en-US name and adds the zh-CN row in the
            // same call.
            MenuLogic.SaveOrUpdate(read);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "en-US=Stocktaking", "zh-CN=盘点" }, MenuLogic.GetMenubyInfoId(count.Id).Langs.Select(p => p.LanguageCode + "=" + p.MenuName).OrderBy(p => p).ToArray());

            MenuLogic.DeleteMenuById(count.Id);
            NHibernateSessionManager.Instance.Session.Close();
            // With its only child deleted, the root reports zero children and is the last menu of
            // the application.
            Assert.AreEqual(0, MenuLogic.CheckParentMenuCount(stock.Id));
            Assert.AreEqual(new[] { "B8-STOCK" }, MenuLogic.GetMenu("B8-APP").Items.Select(p => p.MenuCode).ToArray());
        }

        [Test]
        public void ResourcesAreFilteredAndPaged()
        {
            Privilege privilege = new Privilege { PrivilegeCode = "B8-P" };
            new PrivilegeManager().Save(privilege);
            foreach (string code in new[] { "B8-R1", "B8-R2", "B8-R3" })
            {
                new ResourceManager().Save(new Resource { ResourceCode = code, ResourceName = code, URI = "/" + code, Privilege = privilege });
            }
            // Page 2 of size 2 over three codes sorted ascending holds only the third, B8-R3,
            // while TotalRecordCount still counts all three matches.
            PagingOptions paging = new PagingOptions { PageNumber = 2, PageSize = 2 };
            paging.SortBy.Add(new SortBy("ResourceCode", true));

            ZENSANIAList<ResourceDTO> page = MenuLogic.GetResource(paging, new List<Filter> { Filter.Like("ResourceCode", "B8-R") });

            Assert.AreEqual(3, page.TotalRecordCount);
            Assert.AreEqual(new object[] { "B8-R3", "/B8-R3", privilege.Id }, new object[] { page.Items.Single().ResourceCode, page.Items.Single().URI, page.Items.Single().PrivilegeID });
        }
    }
}
