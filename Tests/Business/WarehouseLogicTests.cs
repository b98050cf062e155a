/*
 * Tests WarehouseLogic on data made through the OrgFixture helpers, the entity logic and the data
 * managers. The first test covers saving, validating, listing, editing and deleting warehouses and
 * their storage areas. The other tests build adjustment, receipt and transfer lines and send
 * storage allocations through SaveInvAssoring as created, updated or deleted records, keyed by a
 * detail id and a ref type. They then check the line status each save leaves behind and, for
 * transfers, how CheckQtyByLotNo compares the quantities asked for with what went out in each lot.
 * Codes carry the prefix B28 and each test makes its own group.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// An entity's warehouses and storage areas, and the storage allocations of document lines.
    /// </summary>
    [TestFixture]
    public class WarehouseLogicTests : OrgFixture
    {
        /// <summary>
        /// A single logic instance is shared by all tests in the fixture.
        /// </summary>
        private readonly WarehouseLogic logic = new WarehouseLogic();

        private WareHouseSummaryDTO NewWarehouse(int shop, int bg, string code, int status)
        {
            int address = EntityLogic.SaveOrCreateEntityAddress(new EntityAddressDTO { EntityID = shop, AddressCode = code, AddressLine1 = code + " Quay" }).Id;
            return logic.SaveOrCreate(new WareHouseSummaryDTO { EntityID = shop, BgID = bg, WarehouseCode = code, WarehouseName = code + " hall", AddressID = address, Status = status, CreatedUserID = UserId });
        }

        private StorageAreaSummaryDTO NewArea(int shop, int bg, int warehouse, string code)
        {
            // The demand group is saved with a trailing space, which the summary returns trimmed.
            return logic.SaveOrCreateStorage(new StorageAreaSummaryDTO { EntityID = shop, BgID = bg, WarehouseID = warehouse, StorageAreaCode = code, StorageAreaName = code + " shelf", DemandGroup = "D1 ", ATP = "Y", Net = "Y", IsSystem = "N", Status = 41, CreatedUserID = UserId });
        }

        [Test]
        public void WarehouseWithItsStorageAreaIsSavedValidatedListedAndDeleted()
        {
            int group = NewGroup("B28-G").Id;
            int shop = NewEntity("B28-S", group, group).Id;
            WareHouseSummaryDTO main = NewWarehouse(shop, shop, "W1", 41);
            // W2 is saved with status 28: its address is still listed by BindAddressInfo, but
            // BindWarehouse lists only W1.
            NewWarehouse(shop, shop, "W2", 28);
            // The area is given the group as its business group, while both warehouses were given
            // the shop.
            StorageAreaSummaryDTO shelf = NewArea(shop, group, main.Id, "A1");
            Reopen();

            Assert.AreEqual(new[] { "W1 Quay", "W2 Quay" }, logic.BindAddressInfo(shop).Select(p => p.AddressLine1).ToArray());
            // The code and name checks return false when the value is already taken in the entity;
            // an unused code gives true.
            Assert.IsFalse(logic.ValidateWarehouseCode("W1", shop));
            Assert.IsFalse(logic.ValidateWarehouseName("W1 hall", shop));
            Assert.IsTrue(logic.ValidateWarehouseCode("W3", shop));
            Assert.IsFalse(logic.ValidateStorageAreaCode("A1", shop));
            WareHouseSummaryDTO read = logic.GetWareHouseSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("WarehouseCode", "W1"), Filter.Equal("Entity.Id", shop) }).Items.Single();
            // The summary returns the address line as AddressName, the group's id as BgID although
            // the warehouse was saved with the shop, and status 41 as Active.
            Assert.AreEqual(new object[] { "W1 Quay", group, "Active" }, new object[] { read.AddressName, read.BgID, read.StatusName });
            Assert.AreEqual(new[] { "W1" }, logic.BindWarehouse(shop).Select(p => p.WarehouseCode).ToArray());
            StorageAreaSummaryDTO area = logic.GetStorageAreaSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("Warehouse.Id", main.Id) }).Items.Single();
            // The creator's name is expected to match the fixture's class name.
            Assert.AreEqual(new object[] { "D1", GetType().Name, "Active" }, new object[] { area.DemandGroup, area.CreatedUserName, area.StatusName });

            read.WarehouseName = "Harbour hall";
            logic.SaveOrCreate(read);
            area.StorageAreaName = "Cold shelf";
            logic.SaveOrCreateStorage(area);
            Reopen();
            Assert.AreEqual("Harbour hall", logic.GetWarehouseInfoById(main.Id).WarehouseName);
            Assert.AreEqual("Cold shelf", logic.GetStorageAreaInfo(shelf.ID).StorageAreaName);

            // a warehouse with a storage area in it stays
            StringAssert.Contains("EntityInuseException", logic.DeletedWarehouse(main.Id));
            // Both deletes report success with an empty string, and once the area is gone the
            // warehouse can be deleted. After that the code W1 is free again.
            Assert.AreEqual("", logic.DeletedStorage(shelf.ID));
            Assert.AreEqual("", logic.DeletedWarehouse(main.Id));
            Assert.IsTrue(logic.ValidateWarehouseCode("W1", shop));
        }
        [Test]
        public void AdjustmentAndReceiptLinesAreAllocatedToStorageUntilClosed()
        {
            int shop = NewGroup("B28-A").Id;
            // The shop is itself a group here, so it serves as both entity and business group.
            StorageArea area = new StorageAreaManager().GetById(NewArea(shop, shop, NewWarehouse(shop, shop, "WA", 41).Id, "AA").ID);
            Item item = new Item { ItemCode = "B28-I" };
            new ItemManager().Save(item);
            InvAdjustment adjustment = new InvAdjustment { InvAdjustmentCode = "B28-IA", MMTypeCode = 10, Entity = area.Entity, StorageArea = area };
            new InvAdjustmentManager().Save(adjustment);
            InvAdjustmentDetail line = new InvAdjustmentDetail { InvAdjustment = adjustment, LineNumber = 1, Item = item, StorageArea = area, Qty = 5, BaseQty = 5, LineStatus = 10 };
            new InvAdjustmentDetailManager().Save(line);
            GR receipt = new GR { GRCode = "B28-GR", Entity = area.Entity };
            new GRManager().Save(receipt);
            GRDetail received = new GRDetail { GR = receipt, LineNum = 1, Item = item, QtyReceived = 5, LineStatus = 10 };
            new GRDetailManager().Save(received);

            // Ref type 200 goes with the adjustment and 205 with the receipt; each record is saved
            // on its own against its own detail id.
            foreach (InvAssoringDTO part in new[] { new InvAssoringDTO { RefType = "200", RefID = adjustment.Id, RefDetailID = line.Id, Qty = 2, LotNo = "L1" },
                                                    new InvAssoringDTO { RefType = "205", RefID = receipt.Id, RefDetailID = received.Id, Qty = 5, LotNo = "L1" } })
            {
                part.ItemID = item.Id;
                part.BA_StorageAreaID = area.Id;
                ZENSANIARecords<InvAssoringDTO> records = new ZENSANIARecords<InvAssoringDTO>();
                records.Created.Add(part);
                logic.SaveInvAssoring(records, part.RefDetailID, part.RefType);
            }
            Reopen();
            // The adjustment line has only 2 of its 5 allocated and stays at 10, while the receipt
            // line has all 5 of its 5 and moves to 90.
            Assert.AreEqual(10, new InvAdjustmentDetailManager().GetById(line.Id).LineStatus);
            Assert.AreEqual(90, new GRDetailManager().GetById(received.Id).LineStatus);

            InvAssoringDTO allocated = logic.GetInvAssoringDTO("200", adjustment.Id, line.Id, PagingOptions.Default).Items.Single();
            // The ref type is set on the DTO again before the save, next to the one passed as an
            // argument.
            allocated.RefType = "200";
            allocated.Qty = 5;
            ZENSANIARecords<InvAssoringDTO> change = new ZENSANIARecords<InvAssoringDTO>();
            change.Updated.Add(allocated);
            logic.SaveInvAssoring(change, line.Id, "200");
            Reopen();
            // Raising the allocation to the full 5 moves the adjustment line to 90 as well.
            Assert.AreEqual(90, new InvAdjustmentDetailManager().GetById(line.Id).LineStatus);

            InvAssoringDTO receiptPart = logic.GetInvAssoringDTO("205", receipt.Id, received.Id, PagingOptions.Default).Items.Single();
            Assert.AreEqual(new object[] { item.Id, area.Id, "L1", 5m }, new object[] { receiptPart.ItemID, receiptPart.BA_StorageAreaID, receiptPart.LotNo, receiptPart.Qty });
            receiptPart.RefType = "205";
            ZENSANIARecords<InvAssoringDTO> removal = new ZENSANIARecords<InvAssoringDTO>();
            removal.Deleted.Add(receiptPart);
            logic.SaveInvAssoring(removal, received.Id, "205");
            Reopen();
            // Deleting the receipt's only allocation returns its line to 10 and leaves no records
            // behind.
            Assert.AreEqual(10, new GRDetailManager().GetById(received.Id).LineStatus);
            Assert.AreEqual(0, logic.GetInvAssoringDTO("205", receipt.Id, received.Id, PagingOptions.Default).Items.Count);
        }

        [Test]
        public void TransferLineTakesInWhatWentOutLotByLot()
        {
            int shop = NewGroup("B28-T").Id;
            StorageArea area = new StorageAreaManager().GetById(NewArea(shop, shop, NewWarehouse(shop, shop, "WT", 41).Id, "AT").ID);
            Item item = new Item { ItemCode = "B28-TI" };
            new ItemManager().Save(item);
            InvTransfer transfer = new InvTransfer { InvTransferCode = "B28-IT", MMTypeCode = 20, Entity = area.Entity };
            new InvTransferManager().Save(transfer);
            InvTransferDetail line = new InvTransferDetail { InvTransfer = transfer, Item = item, Qty = 5, BaseQty = 5, IsLotControl = "Y", LineStatus = 10 };
            new InvTransferDetailManager().Save(line);
            new InvTransferOutAllocDetailManager().Save(new InvTransferOutAllocDetail { InvTransfer = transfer, InvTransferDetail = line, Item = item, StorageArea = area, LotNo = "L1", Qty = 5, BaseQty = 5 });
            Reopen();

            string short_;
            // Lot L1 went out with 5, so asking for 7 fails, and the lot falls short by 2.
            Assert.IsFalse(logic.CheckQtyByLotNo(line.Id, new List<InvAssoringDTO> { new InvAssoringDTO { LotNo = "L1", Qty = 7 } }, out short_));
            // Each short lot is added to the text after a leading comma.
            Assert.AreEqual(",L1", short_);
            Reopen();
            Assert.IsTrue(logic.CheckQtyByLotNo(line.Id, new List<InvAssoringDTO> { new InvAssoringDTO { LotNo = "L1", Qty = 5 } }, out short_));
            Reopen();

            // only a line that went out (closed) takes in
            InvAssoringDTO wrongLot = new InvAssoringDTO { RefType = "201", RefID = transfer.Id, RefDetailID = line.Id, ItemID = item.Id, BA_StorageAreaID = area.Id, LotNo = "L2", Qty = 5 };
            ZENSANIARecords<InvAssoringDTO> records = new ZENSANIARecords<InvAssoringDTO>();
            records.Created.Add(wrongLot);
            // The line still has status 10 and has not been closed, so the allocation is refused
            // with StatusErrorException.
            Assert.Throws<StatusErrorException>(() => logic.SaveInvAssoring(records, line.Id, "201"));
            InvTransferDetail closed = new InvTransferDetailManager().GetById(line.Id);
            closed.LineStatus = 90;
            new InvTransferDetailManager().Update(closed);
            Reopen();

            // Once the line is closed, exactly one allocation is found on it, in lot L2.
            InvAssoringDTO taken = logic.GetInvAssoringDTO("201", transfer.Id, line.Id, PagingOptions.Default).Items.Single();
            Assert.AreEqual("L2", taken.LotNo);
            // Even a save with no changes is refused while the stored lot differs from the one
            // that went out.
            Assert.Throws<LotNotMatchException>(() => logic.SaveInvAssoring(new ZENSANIARecords<InvAssoringDTO>(), line.Id, "201"));
            Reopen();
            taken.RefType = "201";
            taken.LotNo = "L1";
            ZENSANIARecords<InvAssoringDTO> fix = new ZENSANIARecords<InvAssoringDTO>();
            fix.Updated.Add(taken);
            logic.SaveInvAssoring(fix, line.Id, "201");
            Reopen();
            // Once the lot matches what went out, the save moves the line to 39.
            Assert.AreEqual(39, new InvTransferDetailManager().GetById(line.Id).LineStatus);
        }

        [Test]
        public void CheckingLotsLeavesTheOutAllocationsAsTheyAre()
        {
            int shop = NewGroup("B28-C").Id;
            StorageArea area = new StorageAreaManager().GetById(NewArea(shop, shop, NewWarehouse(shop, shop, "WC", 41).Id, "AC").ID);
            Item item = new Item { ItemCode = "B28-CI" };
            new ItemManager().Save(item);
            InvTransfer transfer = new InvTransfer { InvTransferCode = "B28-CT", MMTypeCode = 20, Entity = area.Entity };
            new InvTransferManager().Save(transfer);
            InvTransferDetail line = new InvTransferDetail { InvTransfer = transfer, Item = item, Qty = 6, BaseQty = 6, IsLotControl = "Y", LineStatus = 10 };
            new InvTransferDetailManager().Save(line);
            foreach (string lot in new[] { "T1", "T2" })
            {
                decimal qty = lot == "T1" ? 4 : 2;
                new InvTransferOutAllocDetailManager().Save(new InvTransferOutAllocDetail { InvTransfer = transfer, InvTransferDetail = line, Item = item, StorageArea = area, LotNo = lot, Qty = qty, BaseQty = qty });
            }
            // The out allocations are committed before the session is reopened.
            NHibernateSessionManager.Instance.Session.CommitChanges();
            Reopen();

            string short_ = null;
            Assert.IsTrue(ServiceCall.Run(() => logic.CheckQtyByLotNo(line.Id, new List<InvAssoringDTO> { new InvAssoringDTO { LotNo = "T1", Qty = 4 }, new InvAssoringDTO { LotNo = "T2", Qty = 2 } }, out short_)));
            // The first check, which matched 4 and 2 exactly, left the allocations as they were,
            // so this second check still finds 2 in T2 and fails on 3. Only T2 is short.
            Assert.IsFalse(ServiceCall.Run(() => logic.CheckQtyByLotNo(line.Id, new List<InvAssoringDTO> { new InvAssoringDTO { LotNo = "T1", Qty = 4 }, new InvAssoringDTO { LotNo = "T2", Qty = 3 } }, out short_)));
            Assert.AreEqual(",T2", short_);
        }
    }
}
