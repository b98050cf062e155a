/*
 * Runs create, read, update and delete checks for BizMsgType through a BizMsgTypeManager shared by
 * the fixture's tests. CreateNewBizMsgType sets codes, texts, flags, ExpireDays and Status to
 * fixed values. It links the type to the first BizMsgMainType returned by its manager, so that
 * table must hold a row. Create and Read save a new type, while Update and Delete work on the
 * first stored type from GetFirstBizMsgType. Each test catches any exception and reports it
 * through Assert.Fail with the full text.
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
    /// Unit tests for BizMsgType.
    /// </summary>
    [TestFixture]
    public class BizMsgTypeTests : UNuitTestBase
    {
        protected BizMsgTypeManager manager;

        public BizMsgTypeTests()
        {
            manager = new BizMsgTypeManager();
        }

        protected BizMsgType CreateNewBizMsgType()
        {            
            BizMsgType BizMsgType = new BizMsgType();            
                		  
				BizMsgType.MsgTypeCode = 0;

			
				BizMsgType.LanguageCode = "Test";

			
				BizMsgType.MsgTypeName = "Test Test Test Test Test Test";

			
				BizMsgType.AlertMsgTypeCode = 0;

			
				BizMsgType.MsgTypeDesc = "Test Test Test Test Test Test Test Test Test Test Test Test";

			
				BizMsgType.DocTypeCode = 63;

			
				BizMsgType.DocumentURL = "Test Test";

			
				// IsEmail and IsSMS are string fields set to the text "T", not booleans.
				BizMsgType.IsEmail = "T";

			
				BizMsgType.IsSMS = "T";

			
				BizMsgType.ExpireDays = 21;

			
				BizMsgType.Status = 0;

			
				BizMsgType.Version = null;

			
				BizMsgMainTypeManager bizMsgMainTypeManager = new BizMsgMainTypeManager();
	            // Fails with an indexing error before any save if no BizMsgMainType exists.
	            BizMsgType.BizMsgMainType = bizMsgMainTypeManager.GetAll(1)[0];
			
            return BizMsgType;
        }

        protected BizMsgType GetFirstBizMsgType()
        {
            // Asks the manager for rows and uses the first; an empty result fails the test before
            // the caller touches the row.
            IList<BizMsgType> list = manager.GetAll(1);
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
                BizMsgType BizMsgType = CreateNewBizMsgType();

                object result = manager.Save(BizMsgType);
                // Passes for any non-null return from Save; no field is read back.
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
                BizMsgType BizMsgType = CreateNewBizMsgType();                
                manager.Save(BizMsgType);

                BizMsgType BizMsgType2 = manager.GetById(BizMsgType.Id);

                Assert.AreEqual(BizMsgType, BizMsgType2);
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
                BizMsgType BizMsgType = GetFirstBizMsgType();

				// Sets Status to 0 whatever the row held, then checks that the reloaded row
				// carries the same Status.
				BizMsgType.Status = 0;

				
                manager.Update(BizMsgType);

                BizMsgType BizMsgType2 = manager.GetById(BizMsgType.Id);

                Assert.AreEqual(BizMsgType.Status, BizMsgType2.Status);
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
                BizMsgType BizMsgType = GetFirstBizMsgType();

                manager.Delete(BizMsgType);

                // Id is read from the deleted object before the variable is overwritten with the
                // lookup result.
                BizMsgType = manager.GetById(BizMsgType.Id);

                Assert.IsNull(BizMsgType);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
