/*
 * Checks create, read, update and delete of ItemFamily records through a shared ItemFamilyManager.
 * CreateNewItemFamily sets fixed code, name and description text and takes the first User row for
 * both audit users, so the User table must not be empty. Update and Delete work on the first
 * stored ItemFamily, which therefore must exist. Each test converts any exception into Assert.Fail
 * with its text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class ItemFamilyTests:UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and shared by the four tests.
        /// </summary>
        protected ItemFamilyManager manager;

        public ItemFamilyTests()
        {
            manager = new ItemFamilyManager();
        }

        protected ItemFamily CreateNewItemFamily()
        {
            ItemFamily itemFamily=new ItemFamily();           
             itemFamily.FamilyCode = "Test Test Tes";
             itemFamily.FamilyName = "Test Test Test Tes";
             itemFamily.FamilyDesc = "Test Test Test Test Test Test Test Test Test Test Tes";
            UserManager userManager = new UserManager();
             // GetAll(1)[0] throws on an empty User table; the calling test's catch then fails it.
             itemFamily.UpdatedUser = userManager.GetAll(1)[0];
            UserManager userManager2 = new UserManager();
             itemFamily.CreatedUser = userManager2.GetAll(1)[0];
             itemFamily.CreatedDate = DateTime.Now;
             itemFamily.UpdatedDate = DateTime.Now;
        
             // Version stays null on a record that has not been saved.
             itemFamily.Version = null;

            return itemFamily;
        }

        protected ItemFamily GetFirstItemFamily()
        {
            IList<ItemFamily> itemFamilys = manager.GetAll(1);

            if (itemFamilys.Count == 0)
            {
                // Assert.Fail throws, so an empty table never reaches the index below.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return itemFamilys[0];
        }

        #region ItemFamilyTest Test

        /// <summary>
        ///   A test for Create (ItemFamily)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {

                ItemFamily itemFamily = CreateNewItemFamily();

                // The test only requires a non-null identifier back from Save.
                object newID = manager.Save(itemFamily);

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
                ItemFamily itemFamily = CreateNewItemFamily();
                manager.Save(itemFamily);

                // Looks up by the Id present after Save and expects a record equal to the one
                // saved.
                ItemFamily itemFamilyRead = manager.GetById(itemFamily.Id);

                Assert.AreEqual(itemFamily, itemFamilyRead);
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
                ItemFamily itemFamily = GetFirstItemFamily();

                // The new UpdatedDate must survive Update and come back from GetById unchanged.
                itemFamily.UpdatedDate = DateTime.Now;

                manager.Update(itemFamily);

                ItemFamily itemFamilyUpdated = manager.GetById(itemFamily.Id);

                Assert.AreEqual(itemFamily.UpdatedDate, itemFamilyUpdated.UpdatedDate);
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
                ItemFamily itemFamily = GetFirstItemFamily();

                manager.Delete(itemFamily);

                // A lookup after Delete must yield null.
                itemFamily = manager.GetById(itemFamily.Id);

                Assert.IsNull(itemFamily);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion ItemFamilyTest Test

    }
}
