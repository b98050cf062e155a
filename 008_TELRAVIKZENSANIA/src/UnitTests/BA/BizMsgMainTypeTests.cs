/*
 * Runs create, read, update and delete checks for BizMsgMainType through a BizMsgMainTypeManager
 * shared by the fixture. CreateNewBizMsgMainType sets only a name, a description and Version.
 * Unlike the helpers in the other fixtures here, it therefore loads no related rows, and Create
 * and Read need no other table to be filled. Update and Delete operate on the first stored row.
 * Every test converts any thrown exception into Assert.Fail with the exception text.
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
    /// Unit tests for BizMsgMainType.
    /// </summary>
    [TestFixture]
    public class BizMsgMainTypeTests : UNuitTestBase
    {
        protected BizMsgMainTypeManager manager;

        public BizMsgMainTypeTests()
        {
            // One manager instance serves every test, as NUnit normally reuses the fixture object.
            manager = new BizMsgMainTypeManager();
        }

        protected BizMsgMainType CreateNewBizMsgMainType()
        {            
            BizMsgMainType BizMsgMainType = new BizMsgMainType();            
                		  
				BizMsgMainType.BizMsgMainTypeName = "Test Test Test Te";

			

				BizMsgMainType.BizMsgMainTypeDesc = "Test Test Test Test Test Test Test Test Test Test Test Test ";

			

				BizMsgMainType.Version = null;

                          
            return BizMsgMainType;
        }

        protected BizMsgMainType GetFirstBizMsgMainType()
        {
            // An empty table fails the test through Assert.Fail, since Update and Delete need an
            // existing row to act on.
            IList<BizMsgMainType> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                BizMsgMainType BizMsgMainType = CreateNewBizMsgMainType();

                object result = manager.Save(BizMsgMainType);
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
                BizMsgMainType BizMsgMainType = CreateNewBizMsgMainType();                
                manager.Save(BizMsgMainType);

                BizMsgMainType BizMsgMainType2 = manager.GetById(BizMsgMainType.Id);

                // Relies on the business object's equality to match the saved object with the one
                // read back by Id.
                Assert.AreEqual(BizMsgMainType, BizMsgMainType2);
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
                BizMsgMainType BizMsgMainType = GetFirstBizMsgMainType();

				// Changes only the description, which is then the one field compared after
				// reloading.
				BizMsgMainType.BizMsgMainTypeDesc = "Test Test Test Test Test Test Test Test Test ";

                manager.Update(BizMsgMainType);

                BizMsgMainType BizMsgMainType2 = manager.GetById(BizMsgMainType.Id);

                Assert.AreEqual(BizMsgMainType.BizMsgMainTypeDesc, BizMsgMainType2.BizMsgMainTypeDesc);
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
                BizMsgMainType BizMsgMainType = GetFirstBizMsgMainType();

                manager.Delete(BizMsgMainType);

                // Id is read before the reassignment, so the lookup uses the deleted row's Id and
                // the variable then holds its result.
                BizMsgMainType = manager.GetById(BizMsgMainType.Id);

                Assert.IsNull(BizMsgMainType);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
