/*
 * Runs create, read, update and delete checks on WFInstanceDetail records through a
 * WFInstanceDetailManager built in the constructor. CreateNewWFInstanceDetail fills a new object
 * with fixed values and takes its CreatedUser, UpdatedUser and WFTemplate from the first rows
 * other managers return. GetFirstWFInstanceDetail supplies an existing row for Update and Delete.
 * Each test wraps its steps in try/catch, so any exception, a failed assertion included, is
 * reported again through Assert.Fail with its text. The database needs at least one User, one
 * WFTemplate and one WFInstanceDetail row.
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
    /// Class containing unit tests for all WFInstanceDetail aggregate.
    /// </summary>
    [TestFixture]
    public class WFInstanceDetailTests:UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and shared by all four tests and both helpers.
        /// </summary>
        protected WFInstanceDetailManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="WFInstanceDetailTests"/> class.
        /// </summary>
        public WFInstanceDetailTests()
        {
            manager = new WFInstanceDetailManager();
        }

        /// <summary>
        /// Create a new instance of a WFInstanceDetail with valid values.
        /// </summary>
        /// <returns>A new instance of a WFInstanceDetail.</returns>
        protected WFInstanceDetail CreateNewWFInstanceDetail()
        {
            WFInstanceDetail newWFInstanceDetail = new WFInstanceDetail();
            // InstanceId is set to Guid.Empty, so every object this helper builds carries the same
            // InstanceId.
            newWFInstanceDetail.InstanceId = Guid.Empty;
            newWFInstanceDetail.MsgTypeCode = 0;
            newWFInstanceDetail.DocTypeCode = 70;
            newWFInstanceDetail.DocumentID = 61;
            newWFInstanceDetail.DocumentCode = "Test Test T";
            newWFInstanceDetail.RequesterID = 20;
            newWFInstanceDetail.Status = 0;
            newWFInstanceDetail.UpdatedDate = DateTime.Now;
            UserManager managerCreatedUserId = new UserManager();
            // Each reference is element [0] of GetAll(1) from a new manager instance, and the
            // index throws if that table returned no rows.
            newWFInstanceDetail.CreatedUser = managerCreatedUserId.GetAll(1)[0];
            newWFInstanceDetail.CreatedDate = DateTime.Now;
            UserManager managerUpdatedUserId = new UserManager();
            newWFInstanceDetail.UpdatedUser = managerUpdatedUserId.GetAll(1)[0];
            // Version is left null on a newly built object.
            newWFInstanceDetail.Version = null;
            WFTemplateManager managerTemplateId = new WFTemplateManager();
            newWFInstanceDetail.WFTemplate = managerTemplateId.GetAll(1)[0];
            return newWFInstanceDetail;
        }

        /// <summary>
        /// Attempt to load an existing WFInstanceDetail.
        /// If not fails the Assert.
        /// </summary>
        /// <returns>An existing instance of WFInstanceDetail.</returns>
        protected WFInstanceDetail GetFirstWFInstanceDetail()
        {
            IList<WFInstanceDetail> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so list[0] is only reached when a row came back.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        /// <summary>
        /// Unit tests for WFInstanceDetail.
        /// 模拟persist操作，用于创建新表记录行。
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                WFInstanceDetail wfinstancedetail = CreateNewWFInstanceDetail();
                // No CommitChanges follows Save here; the test checks only that Save returned a
                // non-null value.
                object obj = manager.Save(wfinstancedetail);
                Assert.IsNotNull(obj);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFInstanceDetail.
        /// 模拟读操作，读取指定的表记录。
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                WFInstanceDetail wfinstancedetail = CreateNewWFInstanceDetail();
                manager.Save(wfinstancedetail);
                // The Id read here is whatever the object holds after Save. Assert.AreEqual passes
                // if GetById returns the same instance or an equal one.
                WFInstanceDetail anotherWFInstanceDetail = manager.GetById(wfinstancedetail.Id);
                Assert.AreEqual(wfinstancedetail, anotherWFInstanceDetail);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFInstanceDetail.
        /// 模拟修改操作，修改指定的表记录。
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                WFInstanceDetail wfinstancedetail = GetFirstWFInstanceDetail();
                // CreatedDate is the changed field; the assert checks that GetById returns the
                // value that was set before Update.
                wfinstancedetail.CreatedDate = DateTime.Now;
                manager.Update(wfinstancedetail);                
                WFInstanceDetail anotherWFInstanceDetail = manager.GetById(wfinstancedetail.Id);
                Assert.AreEqual(wfinstancedetail.CreatedDate, anotherWFInstanceDetail.CreatedDate);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for WFInstanceDetail.
        /// 模拟删除操作，并使数据回滚，以保证数据的原子性，进而不影响其他测试。
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                WFInstanceDetail wfinstancedetail = GetFirstWFInstanceDetail();
                manager.Delete(wfinstancedetail);
                // The variable is reused for the lookup result, which must be null after Delete.
                wfinstancedetail = manager.GetById(wfinstancedetail.Id);
                Assert.IsNull(wfinstancedetail);

            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }
    }
}
