/*
 * Runs create, read, update and delete checks on WFTemplate records through a WFTemplateManager
 * built in the constructor. CreateNewWFTemplate fills a new template with fixed text and numbers
 * and takes CreatedUser and UpdatedUser from the first User row. GetFirstWFTemplate supplies an
 * existing row for Update and Delete. Each test catches any exception, failed assertions included,
 * and reports it through Assert.Fail. The tests need at least one User and one WFTemplate row in
 * the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using NUnit.Framework;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Class containing unit tests for all WFTemplate aggregate.
    /// </summary>
    [TestFixture]
    public class WFTemplateTests:UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and shared by all four tests and both helpers.
        /// </summary>
        protected WFTemplateManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="WFTemplateTests"/> class.
        /// </summary>
        public WFTemplateTests()
        {
            manager = new WFTemplateManager();
        }

        /// <summary>
        /// Create a new instance of a WFTemplate with valid values.
        /// </summary>
        /// <returns>A new instance of a WFTemplate.</returns>
        protected WFTemplate CreateNewWFTemplate()
        {
            WFTemplate newWFTemplate = new WFTemplate();
            // EntityID is set as a plain number rather than a loaded Entity object.
            newWFTemplate.EntityID = 35;
            newWFTemplate.MsgTypeCode = 0;
            newWFTemplate.TemplateName = "Test Test Test Test Test Tes";
            newWFTemplate.TemplateVersion = 0;
            newWFTemplate.TemplateContent = "Test Test ";
            newWFTemplate.TemplateLayout = "Test Test ";
            newWFTemplate.TemplateRules = "Test Test ";
            newWFTemplate.Status = 0;
            UserManager managerCreatedUserId = new UserManager();
            // Both user references are element [0] of GetAll(1) from separate UserManager
            // instances, and the index throws if no User row exists.
            newWFTemplate.CreatedUser = managerCreatedUserId.GetAll(1)[0];
            newWFTemplate.CreatedDate = DateTime.Now;
            newWFTemplate.UpdatedDate = DateTime.Now;
            UserManager managerUpdatedUserId = new UserManager();
            newWFTemplate.UpdatedUser = managerUpdatedUserId.GetAll(1)[0];
            // Version is left null on a newly built template.
            newWFTemplate.Version = null;
            return newWFTemplate;
        }

        /// <summary>
        /// Attempt to load an existing WFTemplate.
        /// If not fails the Assert.
        /// </summary>
        /// <returns>An existing instance of WFTemplate.</returns>
        protected WFTemplate GetFirstWFTemplate()
        {
            IList<WFTemplate> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so list[0] is only reached when a row came back.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        /// <summary>
        /// Unit tests for WFTemplate.
        /// 模拟persist操作，用于创建新表记录行。
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                WFTemplate wftemplate = CreateNewWFTemplate();
                // Save is not followed by CommitChanges; the test checks only that Save returned a
                // non-null value.
                object obj = manager.Save(wftemplate);
                Assert.IsNotNull(obj);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFTemplate.
        /// 模拟读操作，读取指定的表记录。
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                WFTemplate wftemplate = CreateNewWFTemplate();
                manager.Save(wftemplate);
                WFTemplate anotherWFTemplate = manager.GetById(wftemplate.Id);
                // Assert.AreEqual passes if GetById returns the same instance or one that
                // WFTemplate's equality treats as equal.
                Assert.AreEqual(wftemplate, anotherWFTemplate);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFTemplate.
        /// 模拟修改操作，修改指定的表记录。
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                WFTemplate wftemplate = GetFirstWFTemplate();
                // UpdatedDate is the changed field, and the assert compares it with the value
                // GetById returns after Update.
                wftemplate.UpdatedDate = DateTime.Now;
                manager.Update(wftemplate);                
                WFTemplate anotherWFTemplate = manager.GetById(wftemplate.Id);
                Assert.AreEqual(wftemplate.UpdatedDate, anotherWFTemplate.UpdatedDate);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFTemplate.
        /// 模拟删除操作，并使数据回滚，以保证数据的原子性，进而不影响其他测试。
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                WFTemplate wftemplate = GetFirstWFTemplate();
                manager.Delete(wftemplate);
                // The variable is reused for the lookup result, which must be null after Delete.
                wftemplate = manager.GetById(wftemplate.Id);
                Assert.IsNull(wftemplate);

            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }
    }
}
