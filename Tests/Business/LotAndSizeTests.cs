/*
 * Exercises lot master and size logic against the database. Each test signs a user in, saves
 * records through the logic or manager classes, then closes the NHibernate session so the reads
 * that follow see stored data and not objects cached in the session. Lots are checked for lookup
 * by id, an existence count, an update found again by filter, and a duplicate key. Size groups and
 * sizes go through create, update and delete batches, and sizes are removed before their group.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Lot numbers of a standard item and sizes and size groups.
    /// </summary>
    [TestFixture]
    public class LotAndSizeTests
    {
        /// <summary>
        /// Runs before every test so that each logic call has a signed-in user.
        /// </summary>
        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
        }

        /// <summary>
        /// Closing the session drops every object it holds, so the next query loads from the
        /// database; tests call this between a write and the read that checks it.
        /// </summary>
        private static void Reopen()
        {
            NHibernateSessionManager.Instance.Session.Close();
        }

        [Test]
        public void LotIsSavedFoundCheckedAndChanged()
        {
            Entity group = new Entity { EntityCode = "B13-BG", EntityName = "Group" };
            new EntityManager().Save(group);
            StdItem cotton = new StdItem { ItemCode = "B13-COTTON", ItemName = "Cotton", BGEntity = group };
            // The additional record is pointed back at its item before the save, so both ends of
            // the link are set.
            cotton.StdItemAdditional.StdItem = cotton;
            new StdItemManager().Save(cotton);

            LotMasterDTO lot = LotMasterLogic.SaveOrUpdate(new LotMasterDTO { LotNo = "B13-L1", StdItemID = cotton.Id, BGID = group.Id, OriginalQty = 120, VendorName = "Mill" });
            Reopen();

            // Each of the three loads reads the lot after the session was closed; the item code
            // and name come through the saved StdItemID.
            Assert.AreEqual(new object[] { "B13-COTTON", "Cotton", 120m }, new object[] { LotMasterLogic.LoadLotNoById(lot.Id).StdItemCode, LotMasterLogic.LoadLotNoById(lot.Id).StdItemName, LotMasterLogic.LoadLotNoById(lot.Id).OriginalQty });
            // CheckLotNo counts lots with that number for the item and group: 1 for the saved
            // B13-L1, 0 for the unused B13-L2.
            Assert.AreEqual(1, LotMasterLogic.CheckLotNo(cotton.Id, "B13-L1", group.Id));
            Assert.AreEqual(0, LotMasterLogic.CheckLotNo(cotton.Id, "B13-L2", group.Id));

            lot.VendorName = "North mill";
            // Saving the returned DTO again, with its Id set, updates the same row; the list
            // filtered by item then holds one lot, with the new vendor name.
            LotMasterLogic.SaveOrUpdate(lot);
            Reopen();
            ZENSANIAList<LotMasterDTO> found = LotMasterLogic.GetLotNoList(PagingOptions.Default, new List<Filter> { Filter.Equal("StdItem.Id", cotton.Id) });
            Assert.AreEqual(new[] { "North mill" }, found.Items.Select(p => p.VendorName).ToArray());

            // A second lot with the same number, item and group must fail with
            // DuplicateKeyException rather than add a row.
            Assert.Throws<DuplicateKeyException>(() => LotMasterLogic.SaveOrUpdate(new LotMasterDTO { LotNo = "B13-L1", StdItemID = cotton.Id, BGID = group.Id }));
        }

        /// <summary>
        /// Wraps one equality filter on the named property, as the queries of a size group by its
        /// code need.
        /// </summary>
        private static List<Filter> Code(string name, string code)
        {
            return new List<Filter> { Filter.Equal(name, code) };
        }

        [Test]
        public void SizeGroupAndItsSizesAreCreatedUpdatedAndDeleted()
        {
            ZENSANIARecords<SizeGroupDTO> groups = new ZENSANIARecords<SizeGroupDTO>();
            groups.Created.Add(new SizeGroupDTO { SizeGroupCode = "B14-ADULT", SizeGroupName = "Adult" });
            SizeLogic.SaveSizeGroup(groups);
            // The group's Id is read back by its code and becomes the SizeGroupID of both sizes.
            SizeGroupDTO adult = SizeLogic.GetSizeGroup(PagingOptions.Default, Code("SizeGroupCode", "B14-ADULT")).Items.Single();
            ZENSANIARecords<SizeDTO> sizes = new ZENSANIARecords<SizeDTO>();
            sizes.Created.Add(new SizeDTO { SizeCode = "B14-M", SizeName = "M", SortNo = 2, IsBase = true, SizeGroupID = adult.Id });
            sizes.Created.Add(new SizeDTO { SizeCode = "B14-L", SizeName = "L", SortNo = 3, Factor = 1.2m, SizeGroupID = adult.Id });
            SizeLogic.SaveSize(sizes);
            Reopen();

            PagingOptions bySort = new PagingOptions();
            // SortNo ascending puts M (2) before L (3), the order the next assertion expects.
            bySort.SortBy.Add(new SortBy("SortNo", true));
            List<SizeDTO> read = SizeLogic.GetSize(bySort, new List<Filter> { Filter.Equal("SizeGroup.Id", adult.Id) }).Items;
            Assert.AreEqual(new[] { "B14-M", "B14-L" }, read.Select(p => p.SizeCode).ToArray());
            Assert.IsTrue(read[0].IsBase);

            adult.SizeGroupName = "Adults";
            groups = new ZENSANIARecords<SizeGroupDTO>();
            groups.Updated.Add(adult);
            SizeLogic.SaveSizeGroup(groups);
            read[1].SizeName = "Large";
            sizes = new ZENSANIARecords<SizeDTO>();
            sizes.Updated.Add(read[1]);
            // One batch both renames L and deletes M; afterwards only the renamed size is left in
            // the group.
            sizes.Deleted.Add(read[0]);
            SizeLogic.SaveSize(sizes);
            Reopen();
            Assert.AreEqual("Adults", SizeLogic.GetSizeGroup(PagingOptions.Default, Code("SizeGroupCode", "B14-ADULT")).Items.Single().SizeGroupName);
            Assert.AreEqual(new[] { "Large" }, SizeLogic.GetSize(PagingOptions.Default, new List<Filter> { Filter.Equal("SizeGroup.Id", adult.Id) }).Items.Select(p => p.SizeName).ToArray());

            // The remaining size is deleted first and the group after it, so no group with the
            // code is left.
            sizes = new ZENSANIARecords<SizeDTO>();
            sizes.Deleted.Add(read[1]);
            SizeLogic.SaveSize(sizes);
            groups = new ZENSANIARecords<SizeGroupDTO>();
            groups.Deleted.Add(adult);
            SizeLogic.SaveSizeGroup(groups);
            Reopen();
            Assert.IsEmpty(SizeLogic.GetSizeGroup(PagingOptions.Default, Code("SizeGroupCode", "B14-ADULT")).Items);
        }

        [Test]
        public void SizeCodeIsUnique()
        {
            ZENSANIARecords<SizeGroupDTO> groups = new ZENSANIARecords<SizeGroupDTO>();
            groups.Created.Add(new SizeGroupDTO { SizeGroupCode = "B14-KIDS" });
            SizeLogic.SaveSizeGroup(groups);
            int kids = SizeLogic.GetSizeGroup(PagingOptions.Default, Code("SizeGroupCode", "B14-KIDS")).Items.Single().Id;
            ZENSANIARecords<SizeDTO> sizes = new ZENSANIARecords<SizeDTO>();
            sizes.Created.Add(new SizeDTO { SizeCode = "B14-S", SizeGroupID = kids });
            SizeLogic.SaveSize(sizes);

            // The same batch still holds B14-S in Created, so saving it again inserts that size
            // code a second time and must throw.
            Assert.Throws<DuplicateKeyException>(() => SizeLogic.SaveSize(sizes));
        }
    }
}
