/*
 * Runs create, read, update and delete tests against FamilyDetail rows through a
 * FamilyDetailManager that all tests share. A new FamilyDetail links the first stored AttrSetting
 * and the first stored ItemFamily, so those tables need rows for Create and Read. Update and
 * Delete act on the first stored FamilyDetail. Exceptions are caught and reported through
 * Assert.Fail with their text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class FamilyDetailTests : UNuitTestBase
    {
        protected FamilyDetailManager manager;
        public FamilyDetailTests()
        {
            manager = new FamilyDetailManager();
        }

        protected FamilyDetail CreateNewFamilyDetail()
        {
            // Both references come from GetAll(1)[0] on fresh managers. An empty AttrSetting or
            // ItemFamily list throws at the index, before Save runs.
            return new FamilyDetail
            {
                Version = null,
                AttrSetting = (new AttrSettingManager()).GetAll(1)[0],
                ItemFamily = (new ItemFamilyManager()).GetAll(1)[0]
            };
        }

        /// <summary>
        /// Assert.Fail ends the method when the list is empty, so the index below always has an
        /// element.
        /// </summary>
        protected FamilyDetail GetFirstFamilyDetail()
        {
            IList<FamilyDetail> Objects = manager.GetAll(1);
            if (Objects.Count == 0)
            {
                 Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return Objects[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                FamilyDetail obj = CreateNewFamilyDetail();

                object objID = manager.Save(obj);
                Assert.IsNotNull(objID);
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
                FamilyDetail obj = CreateNewFamilyDetail();

                manager.Save(obj);

                FamilyDetail objRead = manager.GetById(obj.Id);

                // Passes only when FamilyDetail's Equals matches the saved object with the one
                // read back by its Id.
                Assert.AreEqual(obj, objRead);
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
                FamilyDetail obj = GetFirstFamilyDetail();

                // Sends the first row back unchanged. With no assertion after the read, the test
                // passes as long as Update and GetById throw nothing.
                manager.Update(obj);

                FamilyDetail objRead = manager.GetById(obj.Id);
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
                FamilyDetail obj = GetFirstFamilyDetail();
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
