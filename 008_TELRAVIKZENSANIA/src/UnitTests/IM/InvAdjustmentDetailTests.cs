/*
 * Exercises inventory adjustment detail records through InvAdjustmentDetailManager, including the
 * allocation lines each detail holds. Alloctest loads one stored detail, rewrites its allocation
 * quantities, appends a new allocation copied from the detail's own fields, drops allocations
 * whose summary id is zero and saves. The CRUD tests follow the same pattern as the other
 * fixtures: CreateNewInvAdjustmentDetail builds an unsaved detail from the first stored user,
 * item, standard item, storage area and adjustment, and Update and Delete act on the first stored
 * detail.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NUnit.Framework;

    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.IM;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

    using TELRAVIK.ZENSANIA.DataAccess.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


    /// <summary>
    /// Tests for the Inventory Adjustment Detail data access operations
    /// </summary>
    [TestFixture]
    public class InvAdjustmentDetailTests : UNuitTestBase
    {
        protected InvAdjustmentDetailManager manager;

        /// <summary>
        /// Relies on a detail with id 9 and a user with id 10000 already being stored; if LoadById
        /// returns null for 9, reading InvAdjustmentAllocDetails on the next lines throws.
        /// </summary>
        public void Alloctest()
        {
            int id = 9;
            InvAdjustmentDetail hdl = manager.LoadById(id);
            var lines = hdl.InvAdjustmentAllocDetails;
            // Every existing allocation line ends up with Qty 1000 and BaseQty 2000, whatever it
            // held before.
            foreach (var line in lines)
            {
                line.Qty = 1000;
                line.BaseQty = 2000;
            }

            UserManager um = new UserManager();
            // Item, location, lot, standard item, storage area, unit and adjustment come from the
            // loaded detail, so the new line matches its parent; InvSummaryID is the fixed value
            // 200000.
            var newLine = new InvAdjustmentAllocDetail()
            {
                BaseQty = 3000,
                InvAdjustment = hdl.InvAdjustment,
                InvAdjustmentDetail = hdl,
                InvSummaryID = 200000,
                Item = hdl.Item,
                LocationCode = hdl.LocationCode,
                LotNo = hdl.LotNo,
                StdItem = hdl.StdItem,
                StorageArea = hdl.StorageArea,
                Qty = 1500,
                UMCode = hdl.UMCode,
                CreatedDate = DateTime.Now,
                CreatedUser = um.LoadById(10000),
                UpdatedDate = DateTime.Now,
                UpdatedUser = um.LoadById(10000)
            };

            // The new line is added before the zero-summary filter runs, but its InvSummaryID of
            // 200000 keeps it out of that filter.
            lines.Add(newLine);

            // Matches are copied into a separate list first, because removing items from a
            // collection while enumerating that same collection throws InvalidOperationException
            // on standard collections.
            var tmpLines = lines.Where(p => p.InvSummaryID == 0).ToList();

            // Example: stored lines with InvSummaryID 0 and 5 plus the new 200000 line leave the 5
            // line (Qty 1000) and the new line (Qty 1500).
            foreach(var line in tmpLines)
            {
                lines.Remove(line);
            }

            // Update receives the parent detail with its changed collection, and CommitChanges
            // follows so the manager's pending changes are written.
            manager.Update(hdl);
            manager.CommitChanges();
        }
        public InvAdjustmentDetailTests() 
        {
            manager = new InvAdjustmentDetailManager();
        }

        /// <summary>
        /// Id is set to 17 here, so Read looks up whatever Id holds after Save, which is 17 unless
        /// Save replaces it.
        /// </summary>
        protected InvAdjustmentDetail CreateNewInvAdjustmentDetail()
        {
            // This method is used across multiple tests so that all tests are a bit more consistent
            InvAdjustmentDetail newInvAdjustmentDetail = new InvAdjustmentDetail();

            newInvAdjustmentDetail.Id = 17;
            newInvAdjustmentDetail.LineNumber = 14;
            newInvAdjustmentDetail.LocationCode = "Test Test Test";
            newInvAdjustmentDetail.IsLotControl = "T";
            newInvAdjustmentDetail.LotNo = "Test Tes";
            newInvAdjustmentDetail.Qty = 69;
            newInvAdjustmentDetail.BaseQty = 90;
            newInvAdjustmentDetail.UMCode = "T";
            newInvAdjustmentDetail.CostPrice = 44;
            newInvAdjustmentDetail.CostAmount = 86;
            newInvAdjustmentDetail.LineStatus = 0;
            newInvAdjustmentDetail.Remark = "Test Test Test Test Test Test Test Test Te";
            // Both UserManager instances return their first row, so UpdatedUser and CreatedUser
            // are the same user.
            UserManager uu = new UserManager(); 
            newInvAdjustmentDetail.UpdatedUser = (uu.GetAll(1)[0]);
            UserManager cu = new UserManager(); 
            newInvAdjustmentDetail.CreatedUser = (cu.GetAll(1)[0]);
            newInvAdjustmentDetail.CreatedDate = DateTime.Now;
            newInvAdjustmentDetail.UpdatedDate = DateTime.Now;
            newInvAdjustmentDetail.Version = null;
            // Each first row is picked on its own, so the item, standard item, storage area and
            // adjustment are not checked to belong together.
            ItemManager im = new ItemManager();
            newInvAdjustmentDetail.Item = (im.GetAll(1)[0]);
            StdItemManager sim = new StdItemManager();
            newInvAdjustmentDetail.StdItem = (sim.GetAll(1)[0]);
            StorageAreaManager sam = new StorageAreaManager();
            newInvAdjustmentDetail.StorageArea = (sam.GetAll(1)[0]);
            InvAdjustmentManager iam = new InvAdjustmentManager();
            newInvAdjustmentDetail.InvAdjustment = (iam.GetAll(1)[0]);

            return newInvAdjustmentDetail;
        }

        protected InvAdjustmentDetail GetFirstInvAdjustmentDetail()
        {
            // Needs at least one stored detail; the check below turns an empty result into a
            // readable failure instead of an index error.
            IList<InvAdjustmentDetail> attributeList = manager.GetAll(1);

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
                InvAdjustmentDetail newInvAdjustmentDetail = CreateNewInvAdjustmentDetail();
                object newId = manager.Save(newInvAdjustmentDetail);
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
            InvAdjustmentDetail newInvAdjustmentDetail = null;

            try
            {
                newInvAdjustmentDetail = CreateNewInvAdjustmentDetail();
                manager.Save(newInvAdjustmentDetail);

                InvAdjustmentDetail readAttribute = manager.GetById(newInvAdjustmentDetail.Id);

                // Whether the saved and reloaded details count as equal is decided by
                // InvAdjustmentDetail's own equality.
                Assert.AreEqual(newInvAdjustmentDetail, readAttribute);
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
                InvAdjustmentDetail existingAttribute = GetFirstInvAdjustmentDetail();
                // Only UpdatedDate changes, so the assertion below checks that this one field
                // comes back unchanged after the reload.
                existingAttribute.UpdatedDate = DateTime.Now;
                manager.Update(existingAttribute);

                InvAdjustmentDetail readAttribute = manager.GetById(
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
                InvAdjustmentDetail existingAttribute = GetFirstInvAdjustmentDetail();
                // Deletes the first detail returned; stored allocation lines that reference it can
                // make this call throw, which the catch reports.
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
