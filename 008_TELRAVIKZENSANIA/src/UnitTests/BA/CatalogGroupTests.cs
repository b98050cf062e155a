/*
 * Runs create, read, update and delete checks for CatalogGroup through a CatalogGroupManager
 * shared by the fixture. It also adds a method that calls the manager's
 * getEntityCatalogByBgIdAndEntityId query with paging options. CreateNewCatalogGroup sets BGID as
 * a plain number and loads only users, so the user table is the only related table it needs
 * filled. Create and Read save a new group, while Update and Delete act on the first stored group.
 * Each test turns any exception into Assert.Fail carrying the full exception text.
 */
using System;
using NUnit.Framework;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Unit tests for CatalogGroup.
    /// </summary>
    [TestFixture]
    public class CatalogGroupTests : UNuitTestBase
    {
        protected CatalogGroupManager manager;

        /// <summary>
        /// 获取全部目录下某属性列表的方法的单元测试
        /// </summary>
        public void getEntityCatalogByBgIdAndEntityIdTest()
        {
            // Passes 1 and 10000 with a PagingOptions whose PageSize is 0; unlike the [Test]
            // methods there is no catch, so any exception propagates to the caller.
            PagingOptions paging = new PagingOptions();
            paging.PageSize = 0;
            this.manager.getEntityCatalogByBgIdAndEntityId(1, 10000, paging);
        }


        public CatalogGroupTests()
        {
            manager = new CatalogGroupManager();
        }

        protected CatalogGroup CreateNewCatalogGroup()
        {            
            CatalogGroup CatalogGroup = new CatalogGroup();            
                		  
				// BGID is an integer set directly, not a loaded related object like the BGEntity
				// used in the other fixtures.
				CatalogGroup.BGID = 82;

			
				CatalogGroup.CatalogGroupCode = "T";

			
				CatalogGroup.CatalogGroupName = "T";

			

				UserManager userManager = new UserManager();
	            CatalogGroup.UpdatedUser = userManager.GetAll(1)[0];
			

				UserManager userManager1 = new UserManager();
	            // CreatedUser and UpdatedUser come from separate UserManager calls that each take
	            // element 0, so the user table must hold a row.
	            CatalogGroup.CreatedUser = userManager1.GetAll(1)[0];
			

				CatalogGroup.CreatedDate = DateTime.Now;

			

				CatalogGroup.UpdatedDate = DateTime.Now;

			

				CatalogGroup.Version = null;

			
			            return CatalogGroup;
        }

        protected CatalogGroup GetFirstCatalogGroup()
        {
            IList<CatalogGroup> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so the return below runs only with a non-empty list.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                CatalogGroup CatalogGroup = CreateNewCatalogGroup();

                object result = manager.Save(CatalogGroup);
                Assert.IsNotNull(result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                CatalogGroup CatalogGroup = CreateNewCatalogGroup();                
                manager.Save(CatalogGroup);

                CatalogGroup CatalogGroup2 = manager.GetById(CatalogGroup.Id);

                // Relies on CatalogGroup's own equality to match the saved group with the one
                // reloaded by its Id.
                Assert.AreEqual(CatalogGroup, CatalogGroup2);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                CatalogGroup CatalogGroup = GetFirstCatalogGroup();

				CatalogGroup.UpdatedDate =  System.DateTime.Now;

				
                manager.Update(CatalogGroup);

                CatalogGroup CatalogGroup2 = manager.GetById(CatalogGroup.Id);

                // Checks only UpdatedDate, the field changed before the update.
                Assert.AreEqual(CatalogGroup.UpdatedDate, CatalogGroup2.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                CatalogGroup CatalogGroup = GetFirstCatalogGroup();

                manager.Delete(CatalogGroup);

                CatalogGroup = manager.GetById(CatalogGroup.Id);

                // The test expects GetById to return null once the row is deleted.
                Assert.IsNull(CatalogGroup);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }      
    }
}
