/*
 * Covers create, read, update and delete of ItemCrossReference records through one shared
 * ItemCrossReferenceManager. CreateNewItemCrossReference draws its references from other tables:
 * the first User for both audit fields, the first Entity and the first Item, so each of those
 * tables must be non-empty. Update and Delete use the first stored ItemCrossReference, reads use
 * LoadById, and every test reports any exception through Assert.Fail.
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
    public class ItemCrossReferenceTests:UNuitTestBase
    {
        /// <summary>
        /// Built once in the constructor and used by every test.
        /// </summary>
        protected ItemCrossReferenceManager manager;

        public ItemCrossReferenceTests()
        {
            manager = new ItemCrossReferenceManager();
        }

        protected ItemCrossReference CreateNewItemCrossReference()
        {
            ItemCrossReference itemCrossReference=new ItemCrossReference();         
          
            UserManager userManager = new UserManager();
            // Each GetAll(1)[0] here throws if its table is empty; the calling test catches that
            // and fails with the exception text.
            itemCrossReference.UpdatedUser = userManager.GetAll(1)[0];
            UserManager userManager2 = new UserManager();
            itemCrossReference.CreatedUser = userManager2.GetAll(1)[0];
             // Both audit dates come from separate reads of the clock, so they can differ by the
             // short time between the two calls.
             itemCrossReference.CreatedDate = DateTime.Now;
             itemCrossReference.UpdatedDate = DateTime.Now;
            EntityManager entityManager = new EntityManager();
            itemCrossReference.Entity = entityManager.GetAll(1)[0];
            ItemManager itemManager = new ItemManager();
            // The Item reference is the first row returned by ItemManager.GetAll(1).
            itemCrossReference.Item = itemManager.GetAll(1)[0];

            return itemCrossReference;
        }

        protected ItemCrossReference GetFirstItemCrossReference()
        {
            IList<ItemCrossReference> itemCrossReferences = manager.GetAll(1);

            if (itemCrossReferences.Count == 0)
            {
                // Assert.Fail throws, so the index below runs only on a non-empty table.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return itemCrossReferences[0];
        }

        #region ItemCrossReferenceTest Test

        /// <summary>
        ///   A test for Create (ItemCrossReference)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {

                ItemCrossReference itemCrossReference = CreateNewItemCrossReference();

                // Passes when Save returns a non-null identifier.
                object newID = manager.Save(itemCrossReference);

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
                ItemCrossReference itemCrossReference = CreateNewItemCrossReference();
                manager.Save(itemCrossReference);

                // Relies on the Id that Save leaves on the object; the loaded record must equal
                // the saved one under Assert.AreEqual.
                ItemCrossReference itemCrossReferenceRead = manager.LoadById(itemCrossReference.Id);

                Assert.AreEqual(itemCrossReference, itemCrossReferenceRead);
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
                ItemCrossReference itemCrossReference = GetFirstItemCrossReference();

                // UpdatedDate is the only field changed, and the value reloaded after Update must
                // equal it.
                itemCrossReference.UpdatedDate = DateTime.Now;

                manager.Update(itemCrossReference);

                ItemCrossReference itemCrossReferenceUpdated = manager.LoadById(itemCrossReference.Id);

                Assert.AreEqual(itemCrossReference.UpdatedDate, itemCrossReferenceUpdated.UpdatedDate);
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
                ItemCrossReference itemCrossReference = GetFirstItemCrossReference();

                manager.Delete(itemCrossReference);

                // After Delete the same Id is loaded again, and the result must be null.
                itemCrossReference = manager.LoadById(itemCrossReference.Id);

                Assert.IsNull(itemCrossReference);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion ItemCrossReferenceTest Test

    }
}
