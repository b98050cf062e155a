/*
 * Exercises create, read, update and delete of GlobalUMCode rows through GlobalUMCodeManager
 * against a live data store, plus two helper routines that add and remove rows in bulk. One
 * manager, built in the constructor, is shared by every method of the fixture.
 * CreateNewGlobalUMCode builds an unsaved record whose audit users come from the first User row.
 * GetFirstGlobalUMCode supplies an existing row for Update and Delete, so the store must already
 * hold at least one GlobalUMCode and one User. Each test wraps its body in try/catch and turns any
 * exception into an NUnit failure carrying the exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using NUnit.Framework;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    


    /// <summary>
    ///    This is a test class for GlobalUMCodeTest and is intended
    ///    to contain all GlobalUMCodeTest Unit Tests
    /// </summary>
    [TestFixture]
    public class GlobalUMCodeTests : UNuitTestBase
    {

        /// <summary>
        /// Created once in the constructor and used by every test and helper here; createTest and
        /// deleteTest depend on its CommitChanges to persist their batched changes.
        /// </summary>
        protected GlobalUMCodeManager manager;

        public void createTest()
        {
            // Opens a transaction on the shared NHibernate session before any saves, so the
            // SaveOrUpdate calls in the loop below are grouped until CommitChanges.
            NHibernateSessionManager.Instance.Session.BeginTransaction();
            // Stores user id 1 in the logical call context under the key "currentUserId", where
            // code running later on this call can read it.
            System.Runtime.Remoting.Messaging.CallContext.SetData("currentUserId", 1);
            GlobalLanguageCodeManager glcm = new GlobalLanguageCodeManager();
            var GlobalLCList = glcm.GetAll().ToList();



            // Saves one record per language code; with three GlobalLanguageCode rows this saves
            // three GlobalUMCode rows that share UMCode "yy" and differ only in LanguageCode,
            // which takes each language's Id.
            foreach (GlobalLanguageCode GL in GlobalLCList)
            {
                GlobalUMCode globalUMCode = new GlobalUMCode();
                globalUMCode.Id = 0;
                globalUMCode.IsBase = "N";
                globalUMCode.UMCode = "yy";
                globalUMCode.UMDesc = "yyyy";
                globalUMCode.UMName = "yyyy";
                globalUMCode.UMType = 10;
                globalUMCode.Factor = 0M;
                globalUMCode.LanguageCode = GL.Id;

                manager.SaveOrUpdate(globalUMCode);
             
            }
            // A single commit after the loop, so the rows for all languages are written together.
            manager.CommitChanges();
        }

        public void deleteTest()
        {
            // Selects every row whose UMCode equals "CI"; each match is deleted, then one
            // CommitChanges persists all deletions, and with no matches only the commit runs.
            var ListGlobalUMCode = manager.GetByCriteria(Filter.Equal("UMCode", "CI"));
            foreach (GlobalUMCode GUC in ListGlobalUMCode.Items)
            {
                manager.Delete(GUC);
            }
            manager.CommitChanges();
        }


        public GlobalUMCodeTests()
        {
            manager = new GlobalUMCodeManager();
        }

        protected GlobalUMCode CreateNewGlobalUMCode()
        {
            GlobalUMCode globalUMCode = new GlobalUMCode();

            globalUMCode.UMCode = "Te";

            
             globalUMCode.LanguageCode = "T";
             globalUMCode.UMName = "Test Test";
             globalUMCode.UMDesc = "Test Test Test Test Test Test Test Test Test Test Test Te";
             globalUMCode.UMType = 0;
             globalUMCode.IsBase = "T";
             globalUMCode.Factor = 54;

             UserManager userManager = new UserManager();
             // GetAll(1)[0] throws if the User table is empty; in the tests that exception is
             // caught and reported through Assert.Fail.
             globalUMCode.CreatedUser = userManager.GetAll(1)[0];
             UserManager userManager2 = new UserManager();
             globalUMCode.UpdatedUser = userManager2.GetAll(1)[0];
            globalUMCode.CreatedDate = DateTime.Now;
            globalUMCode.UpdatedDate = DateTime.Now;

            // Version is left null on a record that has not been saved.
            globalUMCode.Version = null;

            return globalUMCode;
        }

        protected GlobalUMCode GetFirstGlobalUMCode()
        {
            IList<GlobalUMCode> globalUMCodes = manager.GetAll(1);

            if (globalUMCodes.Count == 0)
            {
                // Assert.Fail throws, so the index below is never reached on an empty table;
                // inside the callers' try blocks that exception is caught and re-reported with its
                // full text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return globalUMCodes[0];
        }

        #region GlobalUMCodeTest Test

        /// <summary>
        ///   A test for Create (GlobalUMCode)
        /// </summary>
        [Test]
        public void Create()
        {

            try
            {

                GlobalUMCode globalUMCode = CreateNewGlobalUMCode();

                // Save returns the new identifier; the test passes as long as it is not null.
                object newID = manager.Save(globalUMCode);

                Assert.IsNotNull(newID);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Read (object)
        /// </summary>
        [Test]
        public void Read()
        {

            try
            {
                GlobalUMCode globalUMCode = CreateNewGlobalUMCode();
                manager.Save(globalUMCode);

                // Reads back by the Id that Save left on the object, then compares the two
                // instances with Assert.AreEqual, which uses the entity's Equals.
                GlobalUMCode globalUMCodeRead = manager.GetById(globalUMCode.Id);

                Assert.AreEqual(globalUMCode, globalUMCodeRead);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Update (object)
        /// </summary>
        [Test]
        public void Update()
        {


            try
            {
                GlobalUMCode globalUMCode = GetFirstGlobalUMCode();

                globalUMCode.UpdatedDate = DateTime.Now;

                manager.Update(globalUMCode);

                GlobalUMCode globalUMCodeUpdated = manager.GetById(globalUMCode.Id);

                // Only UpdatedDate is checked: the value set just before Update must come back
                // unchanged from GetById.
                Assert.AreEqual(globalUMCode.UpdatedDate, globalUMCodeUpdated.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }


        /// <summary>
        ///   A test for Delete (object)
        /// </summary>
        [Test]
        public void Delete()
        {


            try
            {
                GlobalUMCode globalUMCode = GetFirstGlobalUMCode();

                manager.Delete(globalUMCode);

                // After Delete, the lookup by the same Id is expected to return null.
                globalUMCode = manager.GetById(globalUMCode.Id);

                Assert.IsNull(globalUMCode);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion GlobalUMCodeTest Test



    }

}
