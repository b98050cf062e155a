/*
 * Runs create, read, update and delete checks for BPGroup against the data store through a
 * BPGroupManager held by the fixture. CreateNewBPGroup builds an unsaved object whose user and
 * entity links are the first rows returned by their own managers, so those tables must already
 * hold data. Create and Read save that new object, while Update and Delete work on the first
 * stored BPGroup from GetFirstBPGroup. Each test catches any exception, including an assertion
 * failure raised inside it, and reports it through Assert.Fail with the full exception text.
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
    /// Unit tests for BPGroup.
    /// </summary>
    [TestFixture]
    public class BPGroupTests : UNuitTestBase
    {
        protected BPGroupManager manager;

        public BPGroupTests()
        {
            // NUnit normally builds one instance per fixture, so every test below shares this
            // single manager.
            manager = new BPGroupManager();
        }

        /// <summary>
        /// Returns a new, unsaved BPGroup; nothing is written until a test calls Save on it.
        /// </summary>
        protected BPGroup CreateNewBPGroup()
        {            
            BPGroup BPGroup = new BPGroup();            
                		  
				BPGroup.GlobalPRCode = 61;

			
				BPGroup.BPGroupType = 0;

			
				BPGroup.BPGroupCode = "Test Test Test";

			
				BPGroup.BPGroupName = "Test Test Test Test Te";

			
				BPGroup.BPGroupDesc = "Test Test Test Test Test Test Te";

			

				UserManager userManager = new UserManager();
	            // Takes element 0 of the returned list, so an empty user table makes this indexing
	            // fail before any save happens.
	            BPGroup.CreatedUser = userManager.GetAll(1)[0];
			

				UserManager userManager1 = new UserManager();
	            BPGroup.UpdatedUser = userManager1.GetAll(1)[0];
			

				BPGroup.CreatedDate = DateTime.Now;

			

				BPGroup.UpdatedDate = DateTime.Now;

			

				BPGroup.Version = null;

			
				EntityManager entityManager = new EntityManager();
	            BPGroup.BGEntity = entityManager.GetAll(1)[0];
			
            return BPGroup;
        }

        protected BPGroup GetFirstBPGroup()
        {
            IList<BPGroup> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so the return below is reached only when the list has a row.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                BPGroup BPGroup = CreateNewBPGroup();

                object result = manager.Save(BPGroup);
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
                BPGroup BPGroup = CreateNewBPGroup();                
                manager.Save(BPGroup);

                // Looks the object up by the Id it holds after Save, then compares the two with
                // the business object's own equality.
                BPGroup BPGroup2 = manager.GetById(BPGroup.Id);

                Assert.AreEqual(BPGroup, BPGroup2);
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
                BPGroup BPGroup = GetFirstBPGroup();

				BPGroup.UpdatedDate = System.DateTime.Now;
				

                manager.Update(BPGroup);

                BPGroup BPGroup2 = manager.GetById(BPGroup.Id);

                Assert.AreEqual(BPGroup.UpdatedDate, BPGroup2.UpdatedDate);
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
                BPGroup BPGroup = GetFirstBPGroup();

                manager.Delete(BPGroup);

                BPGroup = manager.GetById(BPGroup.Id);

                // The test expects GetById to report a removed Id by returning null.
                Assert.IsNull(BPGroup);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        
    }
}
