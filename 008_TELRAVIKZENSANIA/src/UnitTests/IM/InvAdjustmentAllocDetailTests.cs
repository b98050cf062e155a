/*
 * Exercises create, read, update and delete for inventory adjustment allocation lines through
 * InvAdjustmentAllocDetailManager. CreateNewInvAdjustmentAllocDetail fills an unsaved allocation
 * with fixed numbers and links it to the first stored user, storage area, item, standard item,
 * adjustment and adjustment detail. Create and Read save that object, and Update and Delete act on
 * the first stored allocation. Every one of those referenced tables must hold at least one row, or
 * a [0] index throws inside a test's try block and the catch reports a failure.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
    using System;
    using System.Collections.Generic;

    using NUnit.Framework;

    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.IM;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

    using TELRAVIK.ZENSANIA.DataAccess.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


    /// <summary>
    /// Tests for the Inventory Adjustment Detail Allocation data access operations
    /// </summary>
    [TestFixture]
    public class InvAdjustmentAllocDetailTests : UNuitTestBase
    {
        protected InvAdjustmentAllocDetailManager manager;

        public InvAdjustmentAllocDetailTests() 
        {
            manager = new InvAdjustmentAllocDetailManager();
        }

        /// <summary>
        /// Id is set to 7 here, so Read looks up whatever Id holds after Save, which is 7 unless
        /// Save replaces it.
        /// </summary>
        protected InvAdjustmentAllocDetail CreateNewInvAdjustmentAllocDetail()
        {
            // This method is used across multiple tests so that all tests are a bit more consistent
            InvAdjustmentAllocDetail newInvAdjustmentAllocDetail = new InvAdjustmentAllocDetail();

            newInvAdjustmentAllocDetail.Id = 7;
            // InvSummaryID is a plain number and not a loaded object, so nothing here checks that
            // a summary with id 12 exists.
            newInvAdjustmentAllocDetail.InvSummaryID = 12;
            newInvAdjustmentAllocDetail.LocationCode = "Test Tes";
            newInvAdjustmentAllocDetail.LotNo = "Test Test Test Test Test Test T";
            // Qty 11 and BaseQty 33 are independent placeholders; nothing here derives one from
            // the other or from UMCode.
            newInvAdjustmentAllocDetail.Qty = 11;
            newInvAdjustmentAllocDetail.BaseQty = 33;
            newInvAdjustmentAllocDetail.UMCode = "Te";
            // Both UserManager instances return their first row, so CreatedUser and UpdatedUser
            // are the same user.
            UserManager cu = new UserManager(); 
            newInvAdjustmentAllocDetail.CreatedUser = (cu.GetAll(1)[0]);
            UserManager uu = new UserManager(); 
            newInvAdjustmentAllocDetail.UpdatedUser = (uu.GetAll(1)[0]);
            newInvAdjustmentAllocDetail.CreatedDate = DateTime.Now;
            newInvAdjustmentAllocDetail.UpdatedDate = DateTime.Now;
            newInvAdjustmentAllocDetail.Version = null;
            // Each manager's first row is picked on its own, so the item, standard item,
            // adjustment and adjustment detail are not checked to belong together.
            StorageAreaManager sam = new StorageAreaManager();
            newInvAdjustmentAllocDetail.StorageArea = (sam.GetAll(1)[0]);
            ItemManager im = new ItemManager();
            newInvAdjustmentAllocDetail.Item = (im.GetAll(1)[0]);
            StdItemManager sim = new StdItemManager();
            newInvAdjustmentAllocDetail.StdItem = (sim.GetAll(1)[0]);
            // The adjustment and the adjustment detail come from separate first rows, so the
            // detail may not belong to this adjustment.
            InvAdjustmentManager iam = new InvAdjustmentManager();
            newInvAdjustmentAllocDetail.InvAdjustment = (iam.GetAll(1)[0]);
            InvAdjustmentDetailManager iadm = new InvAdjustmentDetailManager();
            newInvAdjustmentAllocDetail.InvAdjustmentDetail = (iadm.GetAll(1)[0]);

            return newInvAdjustmentAllocDetail;
        }

        protected InvAdjustmentAllocDetail GetFirstInvAdjustmentAllocDetail()
        {
            // Needs at least one stored allocation; the check below turns an empty result into a
            // readable failure instead of an index error.
            IList<InvAdjustmentAllocDetail> attributeList = manager.GetAll(1);

            if (attributeList.Count == 0)
            {
                // Assert.Fail throws, so the test's catch reports it again with the full exception
                // text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return attributeList[0];
        }

        #region The actual tests

        [Test]
        public void Create()
        {
            try
            {
                InvAdjustmentAllocDetail newInvAdjustmentAllocDetail = CreateNewInvAdjustmentAllocDetail();
                object newId = manager.Save(newInvAdjustmentAllocDetail);
                // Passes whenever Save returns any non-null id; the stored field values are not
                // compared.
                Assert.IsNotNull(newId);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Read()
        {
            InvAdjustmentAllocDetail newInvAdjustmentAllocDetail = null;

            try
            {
                newInvAdjustmentAllocDetail = CreateNewInvAdjustmentAllocDetail();
                manager.Save(newInvAdjustmentAllocDetail);

                InvAdjustmentAllocDetail readAttribute = manager.GetById(newInvAdjustmentAllocDetail.Id);

                // Whether the saved and reloaded allocations count as equal is decided by
                // InvAdjustmentAllocDetail's own equality.
                Assert.AreEqual(newInvAdjustmentAllocDetail, readAttribute);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                InvAdjustmentAllocDetail existingAttribute = GetFirstInvAdjustmentAllocDetail();
                // Only UpdatedDate changes, so the assertion below checks that this one field
                // comes back unchanged after the reload.
                existingAttribute.UpdatedDate = DateTime.Now;
                manager.Update(existingAttribute);

                InvAdjustmentAllocDetail readAttribute = manager.GetById(
                    existingAttribute.Id);

                Assert.AreEqual(existingAttribute.UpdatedDate, readAttribute.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                InvAdjustmentAllocDetail existingAttribute = GetFirstInvAdjustmentAllocDetail();
                // Deletes the first allocation returned, so each run uses up one stored row and
                // later Update or Delete runs act on the next one.
                manager.Delete(existingAttribute);
                existingAttribute = manager.GetById(existingAttribute.Id);
                // Passes only if GetById gives null for an id that is no longer stored.
                Assert.IsNull(existingAttribute);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }

        }
        #endregion

    }
}
