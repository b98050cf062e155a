/*
 * Checks create, read, update and delete of ItemAttr records through a shared ItemAttrManager.
 * CreateNewItemAttr fills a new record with fixed text in Attr1 to Attr10 and an explicit Id, and
 * reads no other table. Update and Delete operate on the first stored ItemAttr, so the table must
 * hold at least one row. Every test catches any exception and reports it with Assert.Fail.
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
    public class ItemAttrTests:UNuitTestBase
    {
        protected ItemAttrManager manager;

        public ItemAttrTests()
        {
            manager = new ItemAttrManager();
        }

        protected ItemAttr CreateNewItemAttr()
        {
            ItemAttr itemAttr=new ItemAttr();            
             // The Id is assigned here rather than left empty, so Read looks up whatever Id the
             // object holds after Save, starting from 48.
             itemAttr.Id = 48;
             itemAttr.Attr1 = "Test Test Tes";
             itemAttr.Attr2 = "Test T";
             itemAttr.Attr3 = "Te";
             itemAttr.Attr4 = "Test Test Te";
             itemAttr.Attr5 = "Test T";
             itemAttr.Attr6 = "Test Test";
             itemAttr.Attr7 = "Test Tes";
             itemAttr.Attr8 = "Test Test";
             itemAttr.Attr9 = "Test Test Te";
             itemAttr.Attr10 = "Test Test T";

             // Version is left null on the new record.
             itemAttr.Version = null;

            return itemAttr;
        }

        protected ItemAttr GetFirstItemAttr()
        {
            IList<ItemAttr> itemAttrs = manager.GetAll(1);

            if (itemAttrs.Count == 0)
            {
                // Assert.Fail throws, so the return below runs only when at least one row exists.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return itemAttrs[0];
        }

        #region ItemAttrTest Test

        /// <summary>
        ///   A test for Create (ItemAttr)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {

                ItemAttr itemAttr = CreateNewItemAttr();

                // Passes when Save returns a non-null identifier.
                object newID = manager.Save(itemAttr);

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
                ItemAttr itemAttr = CreateNewItemAttr();
                manager.Save(itemAttr);

                ItemAttr itemAttrRead = manager.GetById(itemAttr.Id);

                // The saved record and the one read back must compare equal under Assert.AreEqual.
                Assert.AreEqual(itemAttr, itemAttrRead);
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
                ItemAttr itemAttr = GetFirstItemAttr();

                // Only Attr10 is changed, and it is compared again after re-reading by Id.
                itemAttr.Attr10 = "Test Test Test ";

                manager.Update(itemAttr);

                ItemAttr itemAttrUpdated = manager.GetById(itemAttr.Id);

                Assert.AreEqual(itemAttr.Attr10, itemAttrUpdated.Attr10);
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
                ItemAttr itemAttr = GetFirstItemAttr();

                manager.Delete(itemAttr);

                // After Delete, GetById on the same Id must return null.
                itemAttr = manager.GetById(itemAttr.Id);

                Assert.IsNull(itemAttr);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion ItemAttrTest Test

    }
}
