/*
 * Tests PRTypeAssign persistence through PRTypeAssignManager with one shared manager per fixture.
 * CreateNewPRTypeAssign sets only PUGroupCode, Comments and a PRType reference taken as the first
 * row from PRTypeManager. It sets no user, date or Version fields. Create and Read save a new
 * assignment, and Read reloads it by Id. Update changes Comments on the first stored row and
 * compares the reloaded text, and Delete removes that row and expects GetById to return null.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// Summary description for PRTypeAssignTests
    /// </summary>
    [TestFixture]
    public class PRTypeAssignTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Set in the constructor and used by each test of the fixture instance.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeAssignManager manager;

        /// <summary>
        /// Constructor
        /// </summary>
        public PRTypeAssignTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeAssignManager();
        }

        /// <summary>
        /// Creates a new PRTypeAssign
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign CreateNewPRTypeAssign()
        {
            // Builds an unsaved assignment; Save in Create or Read persists it.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign newPRTypeAssign = new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign();
            //primitive properties
            newPRTypeAssign.PUGroupCode = 0;
            // Comments is a fixed string; Update later replaces it on the first stored row with a
            // shorter one.
            newPRTypeAssign.Comments = "Test Test Test Test Test Test Test Test Test Test Test ";

            //parent (master) reference properties

            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeManager PRTypeManagerPRType = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTypeManager();
            // PRType is index 0 of GetAll(1); an empty PRType table makes this index throw before
            // the object is returned.
            newPRTypeAssign.PRType = PRTypeManagerPRType.GetAll(1)[0];

            return newPRTypeAssign;
        }

        /// <summary>
        /// Gets the first PRTypeAssign
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign GetFirstPRTypeAssign()
        {
            // Supplies the stored row that Update and Delete work on.
            IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign> pRTypeAssignList = manager.GetAll(1);

            if (pRTypeAssignList.Count == 0)
            {
                // Assert.Fail throws, so the indexer is skipped for an empty list; within a test
                // the catch block reports this failure again.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return pRTypeAssignList[0];
        }


        ///<summary>
        ///Test create
        ///</summary>
        [Test]
        public void Create()
        {
            // Passes on any non-null id from Save; the saved assignment stays stored.
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign newPRTypeAssign = CreateNewPRTypeAssign();
                //act
                object id = manager.Save(newPRTypeAssign);
                //assert
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Read
        ///</summary>
        [Test]
        public void Read()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign createdPRTypeAssign = CreateNewPRTypeAssign();
                // Save's id is discarded; GetById uses createdPRTypeAssign.Id, and AreEqual relies
                // on PRTypeAssign's equality.
                manager.Save(createdPRTypeAssign);
                //act
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign readPRTypeAssign = manager.GetById(createdPRTypeAssign.Id);
                //assert
                Assert.AreEqual(createdPRTypeAssign, readPRTypeAssign);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Update
        ///</summary>
        [Test]
        public void Update()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign originalPRTypeAssign = GetFirstPRTypeAssign();
                // Update is checked through Comments rather than a date; NUnit compares the two
                // strings exactly and case-sensitively.
                originalPRTypeAssign.Comments = "Test Test Test Test Te";
                //act
                manager.Update(originalPRTypeAssign);
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign checkPRTypeAssign = manager.GetById(originalPRTypeAssign.Id);
                //assert
                Assert.AreEqual(originalPRTypeAssign.Comments, checkPRTypeAssign.Comments);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Delete
        ///</summary>
        [Test]
        public void Delete()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign pRTypeAssign = GetFirstPRTypeAssign();
                //act
                manager.Delete(pRTypeAssign);
                // Takes the Id from the deleted object before reassigning; the test passes only if
                // GetById returns null.
                pRTypeAssign = manager.GetById(pRTypeAssign.Id);
                //assert
                Assert.IsNull(pRTypeAssign);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
