/*
 * Tests BizMsg persistence through a BizMsgManager. It also holds InsertTest, which stores a
 * message together with two language rows. CreateNewBizMsg fills dates, codes and status fields.
 * It links the message to existing users, an existing parent BizMsg and an existing
 * BizMsgMainType, each taken as element 0 of a fresh manager's result, so those tables must
 * already hold rows. Create and Read save a new message, while Update and Delete act on the first
 * stored one. Any exception in a test is reported through Assert.Fail with its full text.
 */
using System;
using NUnit.Framework;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Unit tests for BizMsg.
    /// </summary>
    [TestFixture]
    public class BizMsgTests : UNuitTestBase
    {
       
        protected BizMsgManager manager;

        public void InsertTest()
        {
          
            // The message is saved first, so it has already gone through Save when the language
            // rows that reference it are saved.
            BizMsg bizmsg = CreateNewBizMsg();
            manager.Save(bizmsg);
            BizMsgLangManager bizmsglangmanager = new BizMsgLangManager();
            BizMsgLang bizmsglangcn = new BizMsgLang();
            bizmsglangcn.BizMsgTitle = "Test Test Test Test Test Test Test Test Test Test Te";
            bizmsglangcn.BizMsgDesc = "Test Test ";
            // Language codes use culture names, here Simplified Chinese (China) and, below,
            // English (United States).
            bizmsglangcn.LanguageCode = "zh-CN";
            // Each language row is linked both ways: it is added to the message's BaBizmsglangs
            // collection and given the message as its BizMsg.
            bizmsg.BaBizmsglangs.Add(bizmsglangcn);
            bizmsglangcn.BizMsg = bizmsg;
            bizmsglangmanager.Save(bizmsglangcn);
            BizMsgLang bizmsglangen = new BizMsgLang();
            bizmsglangen.BizMsgTitle = "Test Test Test Test Test Test Test Test Test Test Te";
            bizmsglangen.BizMsgDesc = "Test Test ";
            bizmsglangen.LanguageCode = "en-US";
            bizmsg.BaBizmsglangs.Add(bizmsglangen);
            bizmsglangen.BizMsg = bizmsg;
            bizmsglangmanager.Save(bizmsglangen);
            // Called once on the message manager after all three saves.
            manager.CommitChanges();
        }
    

        public BizMsgTests()
        {
            manager = new BizMsgManager();
        }

        protected BizMsg CreateNewBizMsg()
        {            
            BizMsg BizMsg = new BizMsg();            
                		  
				BizMsg.MsgTypeCode = 0;

			
				BizMsg.DocumentID = 98;

			
				BizMsg.DocumentCode = "Tes";

			
				// BeginDate, EndDate and TopDate each read DateTime.Now separately, so the three
				// can differ by a few ticks.
				BizMsg.BeginDate = System.DateTime.Now;

			
				BizMsg.EndDate = System.DateTime.Now;

			
				BizMsg.TopDate = System.DateTime.Now;

			
				BizMsg.WFActionType = 0;

			
				BizMsg.Grade = 0;

			
				BizMsg.IsBottom = "T";

			
				BizMsg.Status = 0;

			

				UserManager userManager = new UserManager();
	            BizMsg.CreatedUser = userManager.GetAll(1)[0];
			

				BizMsg.CreatedDate = DateTime.Now;

			

				BizMsg.UpdatedDate = DateTime.Now;

			

				UserManager userManager1 = new UserManager();
	            BizMsg.UpdatedUser = userManager1.GetAll(1)[0];
			

				BizMsg.Version = null;

			
				BizMsgManager bizMsgManager = new BizMsgManager();
	            // ParentBizMsg refers to an already stored BizMsg, so the BizMsg table must hold
	            // at least one row before a new one can be built.
	            BizMsg.ParentBizMsg = bizMsgManager.GetAll(1)[0];
			

				BizMsgMainTypeManager bizMsgMainTypeManager = new BizMsgMainTypeManager();
	            BizMsg.BizMsgMainType = bizMsgMainTypeManager.GetAll(1)[0];
			

				UserManager userManager2 = new UserManager();
	            // FromUser and ToUser each come from their own UserManager call taking the first
	            // returned user.
	            BizMsg.FromUser = userManager2.GetAll(1)[0];
			

				UserManager userManager3 = new UserManager();
	            BizMsg.ToUser = userManager3.GetAll(1)[0];
			
            return BizMsg;
        }

        protected BizMsg GetFirstBizMsg()
        {          
            IList<BizMsg> list = manager.GetAll(1);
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
                BizMsg BizMsg = CreateNewBizMsg();              

                object result = manager.Save(BizMsg);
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
                BizMsg BizMsg = CreateNewBizMsg();
                
                manager.Save(BizMsg);

                BizMsg BizMsg2 = manager.GetById(BizMsg.Id);

                Assert.AreEqual(BizMsg, BizMsg2);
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
                BizMsg BizMsg = GetFirstBizMsg();

				BizMsg.UpdatedDate =  System.DateTime.Now;

				
                manager.Update(BizMsg);

                BizMsg BizMsg2 = manager.GetById(BizMsg.Id);

                Assert.AreEqual(BizMsg.UpdatedDate, BizMsg2.UpdatedDate);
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
                BizMsg BizMsg = GetFirstBizMsg();

                manager.Delete(BizMsg);

                BizMsg = manager.GetById(BizMsg.Id);

                // The test expects a removed Id to come back as null from GetById.
                Assert.IsNull(BizMsg);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        
    }
}
