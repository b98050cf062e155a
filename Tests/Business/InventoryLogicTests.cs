using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.IM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Inventory balances and summaries, adjustments and transfers that allocate from them, ATP policy.
    /// </summary>
    [TestFixture]
    public class InventoryLogicTests
    {
        /// <summary>
        /// Stock shared by the fixture: shop entity, one shelf in the hall, and item B50-I with 30
        /// PCS in lot L1. Only the adjustment test draws on it.
        /// </summary>
        private Entity shop;
        private Warehouse hall;
        private StorageArea area;
        private StdItem std;
        private Item item;

        [OneTimeSetUp]
        public void MakeStock()
        {
            PdmData pdm = new PdmData("B50");
            shop = pdm.Group;
            hall = ServiceCall.Make(new Warehouse { WarehouseCode = "B50-W", WarehouseName = "B50 hall", Entity = shop });
            area = ServiceCall.Make(new StorageArea { StorageAreaCode = "B50-A", StorageAreaName = "B50 shelf", Entity = shop, BGEntity = shop, Warehouse = hall });
            std = new StdItemManager().GetById(pdm.SaveStdItem("B50-S", "PCS"));
            item = ServiceCall.Make(new Item { ItemCode = "B50-I", StdItem = std });
            // One BOX is 10 PCS, so an adjustment of 2 BOX has a base quantity of 20.
            ServiceCall.Make(new StdItemUM { StdItemID = std.Id, UMCode = "BOX", Factor1 = 10, Factor2 = 1 });
            // Lot-level summary and item-level balance both start at 30. Allocation reads the
            // summary, and the balance totals what is held.
            ServiceCall.Make(new InvSummary { Entity = shop, StorageArea = area, StdItem = std, Item = item, LotNo = "L1", CheckInDate = DateTime.Today, InQty = 30, BalanceQty = 30 });
            ServiceCall.Make(new InvBalance { Entity = shop, StorageArea = area, StdItem = std, Item = item, InQty = 30, BalanceQty = 30 });
        }

        /// <summary>
        /// Always one line in BOX on the shelf, with AdjustReason 3, which the listing test reads
        /// back.
        /// </summary>
        private int SaveAdjustment(string code, int mmType, decimal qty)
        {
            ZENSANIARecords<InvAdjustmentDetailDTO> lines = new ZENSANIARecords<InvAdjustmentDetailDTO>();
            lines.Created.Add(new InvAdjustmentDetailDTO { LineNumber = 1, ItemID = item.Id, StdItemID = std.Id, StorageAreaID = area.Id, UMCode = "BOX", Qty = qty, LineStatus = 10 });
            return ServiceCall.Run(() => InvAdjustmentLogic.SaveInvAdjustment(new InvAdjustmentDTO { InvAdjustmentCode = code, isAuto = "N", MMTypeCode = mmType, EntityID = shop.Id, StorageAreaID = area.Id, DocumentDate = DateTime.Today, Status = 10, AdjustReason = 3 }, lines));
        }

        [SetUp]
        public void SpeakEnglish()
        {
            // Set before each test so the en-US unit names and the "#.##" quantity format match
            // the values asserted.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        }

        /// <summary>
        /// An item of its own (unit {code}-PC) with 30 in stock in the shelf, lot L7.
        /// </summary>
        private InvSummary Stock(string code)
        {
            // Each caller gets an item and unit of its own so tests do not eat into each other's
            // 30. The unit name is the "Piece" read back later.
            ServiceCall.Make(new GlobalUMCode { UMCode = code + "-PC", LanguageCode = "en-US", UMName = "Piece" });
            StdItem tea = new StdItemManager().GetById(new PdmData(code).SaveStdItem(code + "-S", code + "-PC"));
            Item cup = ServiceCall.Make(new Item { ItemCode = code + "-I", StdItem = tea, ItemType = 1 });
            // Balance and lot summary must agree at 30, or available and held quantities differ
            // between the two views.
            ServiceCall.Make(new InvBalance { Entity = shop, StorageArea = area, StdItem = tea, Item = cup, InQty = 30, BalanceQty = 30 });
            return ServiceCall.Make(new InvSummary { Entity = shop, StorageArea = area, StdItem = tea, Item = cup, LotNo = "L7", CheckInDate = DateTime.Today, InQty = 30, BalanceQty = 30 });
        }

        [Test]
        public void TransferIsSavedAllocatedOutOfTheBalanceAndRemoved()
        {
            InvSummary lot = Stock("B49");
            StorageArea dock = ServiceCall.Make(new StorageArea { StorageAreaCode = "B49-A", StorageAreaName = "B49 dock", Entity = shop, BGEntity = shop, Warehouse = hall });
            // Both entities are the shop, so this is a move from shelf to dock inside one entity.
            InvTransferDTO transfer = new InvTransferDTO { InvTransferCode = "B49-IT", isAuto = "N", MMTypeCode = 50, EntityID = shop.Id, FromEntityID = shop.Id, ToEntityID = shop.Id, FromStorageAreaID = area.Id, ToStorageAreaID = dock.Id, DocumentDate = DateTime.Today, Status = 10, InvTransferDetail = new ZENSANIARecords<InvTransferDetailDTO>() };
            transfer.InvTransferDetail.Created.Add(new InvTransferDetailDTO { LineNumber = 1, ItemID = lot.Item.Id, StdItemID = lot.StdItem.Id, UMCode = "B49-PC", Qty = 12, LineStatus = 10 });
            int id = ServiceCall.Run(() => InvTransferLogic.SaveInvTransfer(transfer));
            // MaxLineNo follows the highest saved line number, here 1.
            Assert.AreEqual(new object[] { dock.Id, 1, 12m }, ServiceCall.Run(() => { InvTransferDTO t = InvTransferLogic.GetInvTransferById(id); return new object[] { t.ToStorageAreaID, t.MaxLineNo, t.Items.Single().Qty }; }));
            Assert.AreEqual("B49-IT", ServiceCall.Run(() => InvTransferLogic.GetInvTransferSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("ToStorageArea.Id", dock.Id) })).Items.Single().InvTransferCode);

            // Allocation draws the 12 from lot L7. The line's unit is the item's own, so BaseQty
            // equals Qty.
            ServiceCall.Run(() => InvTransferLogic.AllocateTransferOut(id));
            InvTransferDetailDTO line = ServiceCall.Run(() => InvTransferLogic.GetInvTransferDetailSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InvTransfer.Id", id) })).Items.Single();
            // An allocated-out line has status 51.
            Assert.AreEqual(new object[] { 12m, 51 }, new object[] { line.BaseQty, line.LineStatus });
            // Held quantity shows on the balance (TotalOccupiedQty) and on the lot summary (TieUp,
            // compared as an int).
            Assert.AreEqual(12m, ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", lot.StdItem.Id, lot.Item.Id, area.Id, PagingOptions.Default)).Items.Single().TotalOccupiedQty);
            Assert.AreEqual(12, ServiceCall.Run(() => InvSummaryLogic.GetInvSummaryDetail(shop.Id, area.Id, "B49-I", 0, 0, null, PagingOptions.Default)).Items.Single().TieUp);

            // 18 are left: a second transfer of 20 falls short
            transfer.InvTransferCode = "B49-IT2";
            // The same DTO is saved again under a new code, with the created line now asking for
            // 20.
            transfer.InvTransferDetail.Created[0].Qty = 20;
            // Saving does not check stock. Only allocation does, so the save succeeds and the next
            // line throws.
            int second = ServiceCall.Run(() => InvTransferLogic.SaveInvTransfer(transfer));
            Assert.Throws<InsufficientInventoryException>(() => ServiceCall.Run(() => InvTransferLogic.AllocateTransferOut(second)));

            ServiceCall.Run(() => InvTransferLogic.UpdateTransferStatus(id, StatusValues.Approved));
            Assert.AreEqual((int)StatusValues.Approved, ServiceCall.Run(() => InvTransferLogic.GetInvTransferById(id)).Status);
            // The allocation row of the first transfer is removed before both transfers are.
            ServiceCall.Run(() => InvTransferLogic.RemoveInvTransferAllocDetail(line.Id));
            ServiceCall.Run(() => InvTransferLogic.RemoveInvTransfer(new List<int> { id, second }));
            Assert.AreEqual(0, ServiceCall.Run(() => InvTransferLogic.GetInvTransferSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("ToStorageArea.Id", dock.Id) })).Items.Count);
        }

        [Test]
        public void AllocationPrioritiesOfAnEntityAreAddedChangedAndRemoved()
        {
            // SortNo orders the columns that allocation priority is applied by, per entity.
            ServiceCall.Run(() => InvTransferLogic.AddInvAllocPrioritys(new List<InvAllocPriorityDTO> { new InvAllocPriorityDTO { EntityID = shop.Id, ColumnName = "LotNo", SortNo = 1 }, new InvAllocPriorityDTO { EntityID = shop.Id, ColumnName = "CheckInDate", SortNo = 2 } }));
            List<InvAllocPriorityDTO> read = ServiceCall.Run(() => InvTransferLogic.GetInvAllocPrioritys(shop.Id));
            InvAllocPriorityDTO lotFirst = read.Single(p => p.ColumnName == "LotNo");
            lotFirst.IsDescend = true;
            // Only the changed row is sent, so CheckInDate keeps its settings.
            ServiceCall.Run(() => InvTransferLogic.UpdateInvAllocPrioritys(new List<InvAllocPriorityDTO> { lotFirst }));
            Assert.IsTrue(ServiceCall.Run(() => InvTransferLogic.GetInvAllocPrioritys(new List<Filter> { Filter.Equal("ColumnName", "LotNo"), Filter.Equal("Entity.Id", shop.Id) })).Single().IsDescend);
            // Removal takes the read DTOs, which carry their Ids.
            ServiceCall.Run(() => InvTransferLogic.RemoveInvAllocPrioritys(read.Where(p => p.ColumnName == "CheckInDate").ToList()));
            Assert.AreEqual(new[] { "LotNo" }, ServiceCall.Run(() => InvTransferLogic.GetInvAllocPrioritys(shop.Id)).Select(p => p.ColumnName).ToArray());
        }

        [Test]
        public void AdjustmentLineSeesWhatIsAvailableAndIsPostedIntoTheStock()
        {
            // Adjustment of type 20 takes 5 of the 30 out. Type 20 is listed as "Loss" elsewhere.
            InvSummary lot = Stock("B51");
            ZENSANIARecords<InvAdjustmentDetailDTO> lines = new ZENSANIARecords<InvAdjustmentDetailDTO>();
            lines.Created.Add(new InvAdjustmentDetailDTO { LineNumber = 1, ItemID = lot.Item.Id, StdItemID = lot.StdItem.Id, StorageAreaID = area.Id, UMCode = "B51-PC", Qty = 5, LineStatus = 10 });
            int id = ServiceCall.Run(() => InvAdjustmentLogic.SaveInvAdjustment(new InvAdjustmentDTO { InvAdjustmentCode = "B51-IA", isAuto = "N", MMTypeCode = 20, EntityID = shop.Id, StorageAreaID = area.Id, DocumentDate = DateTime.Today, Status = 10 }, lines));
            // AutoAllocate must run before the line is read back, so the 5 are held against lot
            // L7.
            ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(id));
            int line = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAjustmentDetailsById(id, PagingOptions.Default)).Items.Single().Id;

            // the line's own 5 stay available to it
            ItemAvailableQtyDTO available = ServiceCall.Run(() => InvItemAllocLogic.GetAvailableQty(shop.Id, lot.StdItem.Id, lot.Item.Id, area.Id, null, null, "#.##", "B51-PC", 200, line)).Single();
            // Available stays 30 because the 5 are this line's own. AllocatedQty reports them
            // separately.
            Assert.AreEqual(new object[] { lot.Id, "L7", 30m, 5m }, new object[] { available.InvSummaryID, available.LotNo, available.AvailableQty, available.AllocatedQty });

            // Posting with 200 and this adjustment: balance 30 − 5 = 25.
            Assert.IsTrue(ServiceCall.Run(() => InvItemAllocLogic.UpdateInventory(200, id, ServiceCall.SignIn().Id)));
            InvBalanceQueryDTO balance = ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", lot.StdItem.Id, lot.Item.Id, area.Id, PagingOptions.Default)).Items.Single();
            // After posting nothing is held any more, and the occupied total reads null, not 0.
            Assert.AreEqual(new object[] { 25m, null }, new object[] { balance.BalanceQty, balance.TotalOccupiedQty });
            Assert.AreEqual(25m, ServiceCall.Run(() => InvSummaryLogic.GetInvSummaryDetail(shop.Id, area.Id, "B51-I", 0, 0, null, PagingOptions.Default)).Items.Single().BalanceQty);
            // The posted 5 appear as a single journal row going out.
            Assert.AreEqual(5m, ServiceCall.Run(() => InvJournalLogic.GetInvJournal(PagingOptions.Default, new List<Filter> { Filter.Equal("Item.Id", lot.Item.Id) })).Items.Single().OutQty);
            // Posting again with 206 and user 0 does nothing and returns false.
            Assert.IsFalse(ServiceCall.Run(() => InvItemAllocLogic.UpdateInventory(206, id, 0)));
        }

        [Test]
        public void TransferLineAllocatedByHandIsPostedOutOfItsStorageArea()
        {
            InvSummary lot = Stock("B51T");
            StorageArea dock = ServiceCall.Make(new StorageArea { StorageAreaCode = "B51-D", StorageAreaName = "B51 dock", Entity = shop, BGEntity = shop, Warehouse = hall });
            InvTransferDTO transfer = new InvTransferDTO { InvTransferCode = "B51-IT", isAuto = "N", MMTypeCode = 50, EntityID = shop.Id, FromEntityID = shop.Id, ToEntityID = shop.Id, FromStorageAreaID = area.Id, ToStorageAreaID = dock.Id, DocumentDate = DateTime.Today, Status = 10, InvTransferDetail = new ZENSANIARecords<InvTransferDetailDTO>() };
            transfer.InvTransferDetail.Created.Add(new InvTransferDetailDTO { LineNumber = 1, ItemID = lot.Item.Id, StdItemID = lot.StdItem.Id, UMCode = "B51T-PC", Qty = 6, LineStatus = 10 });
            int id = ServiceCall.Run(() => InvTransferLogic.SaveInvTransfer(transfer));
            // The saved line's Id is needed because manual allocation is keyed by it.
            int line = ServiceCall.Run(() => InvTransferLogic.GetInvTransferById(id)).Items.Single().Id;

            // Filtered to lot L7. Nothing is allocated yet, so AllocatedQty is 0 against 30
            // available.
            ItemAvailableQtyDTO available = ServiceCall.Run(() => InvItemAllocLogic.GetAvailableQty(shop.Id, lot.StdItem.Id, lot.Item.Id, area.Id, null, "L7", "#.##", "B51T-PC", 201, line)).Single();
            Assert.AreEqual(new object[] { 30m, 0m }, new object[] { available.AvailableQty, available.AllocatedQty });
            // Allocation by hand: the row read back is sent with the quantity wanted.
            available.AllocatedQty = 6;
            ServiceCall.Run(() => InvItemAllocLogic.SaveAllocQty(201, line, new List<ItemAvailableQtyDTO> { available }));
            // Reading again without the lot filter finds the same 6.
            Assert.AreEqual(6m, ServiceCall.Run(() => InvItemAllocLogic.GetAvailableQty(shop.Id, lot.StdItem.Id, lot.Item.Id, area.Id, null, null, "#.##", "B51T-PC", 201, line)).Single().AllocatedQty);

            // Posting with 201 for this transfer takes the 6 out of the shelf.
            Assert.IsTrue(ServiceCall.Run(() => InvItemAllocLogic.UpdateInventory(201, id, ServiceCall.SignIn().Id)));
            // nothing is taken in before the line is allocated in (AllocateTransferIn)
            Assert.AreEqual(new[] { 24m }, ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", lot.StdItem.Id, lot.Item.Id, 0, PagingOptions.Default)).Items.Select(p => p.BalanceQty).ToArray());
        }

        [Test]
        public void CountSlipIsCountedEndedAndCompletedIntoAnAdjustment()
        {
            InvSummary lot = Stock("B53");
            // isAuto "N" keeps the given slip code B53-PC.
            PHCSlipDTO slip = ServiceCall.Run(() => PHCSlipLogic.SaveOrUpdatePHCSlip(new PHCSlipDTO { PHCSlipCode = "B53-PC", isAuto = "N", EntityID = shop.Id, DocumentDate = DateTime.Today, Status = 10, Comments = "year end" }));
            // the criteria fill the slip with the stock of the entity's catalog items, numbered by the line increment (fixed row)
            ServiceCall.Run(() => new CatalogGroupManager().GetById(lot.StdItem.CatalogGroup.Id).BaEntitys.Add(new EntityManager().GetById(shop.Id)));
            ServiceCall.Run(() => PHCSlipLogic.SaveOrUpdatePHCSlipCriteria(new PHCSlipCriteriaDTO { PHCSlipID = slip.Id, EntityID = shop.Id, StorageAreaID = area.Id, ABCCode = "" }));
            // The criteria are stored against the slip and read back by slip id.
            Assert.AreEqual(area.Id, ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipCriterialById(slip.Id)).StorageAreaID);
            PHCSlipDetailDTO filled = ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipDetailListById(slip.Id)).Single(p => p.ItemID == lot.Item.Id);
            // The filled line points at lot L7 with its ledger 30 as the first line.
            Assert.AreEqual(new object[] { lot.Id, 30m, 10 }, new object[] { filled.InvSummaryID, filled.LedgerQty, filled.LineNumber });
            // The filled lines are replaced by one line added by hand, keeping line number 10.
            ServiceCall.Run(() => PHCSlipLogic.DeletePHCSlipDetailList(ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipDetailListById(slip.Id))));
            ServiceCall.Run(() => PHCSlipLogic.AddPHCSlipDetailList(new List<PHCSlipDetailDTO> { new PHCSlipDetailDTO { PHCSlipID = slip.Id, LineNumber = 10, ItemID = lot.Item.Id, StdItemID = lot.StdItem.Id, StorageAreaID = area.Id, UMCode = "B53-PC", InvSummaryID = lot.Id, LotNo = "L7", LedgerQty = 30, ActualQty = 30, NeedAdjusted = "N", IsLotControl = "N" } }));
            PHCSlipDetailDTO counted = ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipDetailListById(slip.Id)).Single();
            counted.ActualQty = 27;
            // Counted 27 against a ledger of 30: DiffQty 30 − 27 = 3, flagged for adjustment.
            counted.DiffQty = 3;
            counted.NeedAdjusted = "Y";
            ServiceCall.Run(() => PHCSlipLogic.UpdatePHCSlipDetailList(new List<PHCSlipDetailDTO> { counted }));
            Assert.AreEqual(27m, ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipDetailSummaryById(PagingOptions.Default, new List<Filter>(), slip.Id)).Items.Single().ActualQty);
            // MaxLineNo follows the line added by hand.
            Assert.AreEqual(new object[] { "B53-PC", 10 }, ServiceCall.Run(() => { PHCSlipDTO s = PHCSlipLogic.GetPHCSlipById(slip.Id); return new object[] { s.PHCSlipCode, s.MaxLineNo }; }));

            // Start sets StartDate. End and submit must follow in this order, and submit leaves
            // the slip pending review.
            ServiceCall.Run(() => PHCSlipLogic.StocktakeStartPHCSlip(slip));
            Assert.IsNotNull(ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipById(slip.Id)).StartDate);
            ServiceCall.Run(() => PHCSlipLogic.StocktakeEndPHCSlip(slip));
            ServiceCall.Run(() => PHCSlipLogic.SubmitPHCSlip(slip));
            Assert.AreEqual((int)StatusValues.PendingReview, ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("PHCSlipCode", "B53-PC") })).Items.Single().Status);
            // Approval through the workflow comes before completion.
            ServiceCall.Run(() => PHCSlipLogic.SubmitPHCSlipByWorkFlow(slip.Id, StatusValues.Approved));

            // 3 short in the count: a loss adjustment of 3 referring to the slip
            ServiceCall.Run(() => PHCSlipLogic.CompletePHCSlip(slip, new InvAdjustmentDTO { EntityID = shop.Id, DocumentDate = DateTime.Today }));
            Assert.AreEqual((int)StatusValues.Completed, ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipById(slip.Id)).Status);
            // The adjustment is found by ReferenceNo, which holds the slip code.
            InvAdjustmentDTO loss = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("ReferenceNo", "B53-PC") })).Items.Single();
            Assert.AreEqual(3m, ServiceCall.Run(() => InvAdjustmentLogic.GetInvAjustmentDetailsById(loss.Id, PagingOptions.Default)).Items.Single().Qty);
            // The loss adjustment holds 3 on the balance until it is posted.
            Assert.AreEqual(3m, ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", lot.StdItem.Id, lot.Item.Id, area.Id, PagingOptions.Default)).Items.Single().TotalOccupiedQty);

            // Detail lines are deleted before the slip itself.
            ServiceCall.Run(() => PHCSlipLogic.DeletePHCSlipDetailList(new List<PHCSlipDetailDTO> { counted }));
            ServiceCall.Run(() => PHCSlipLogic.DeletePHCSlip(new List<int> { slip.Id }));
            Assert.AreEqual(0, ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("PHCSlipCode", "B53-PC") })).Items.Count);
        }

        [Test]
        public void CountSlipCodeFollowsTheEntitysCodeDefinition()
        {
            // Code definition for the slip code of this entity only, joined with "-". IsAutomation
            // "Y" makes it automatic.
            FlexCode code = ServiceCall.Make(new FlexCode { DocTypeName = "IM_PHCSlip", FieldName = "PHCSlipCode", Separator = "-", IsAutomation = "Y", Entity = shop });
            ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 1, ValueSource = 10, SegmentValue = "PC" });
            // The second segment, named MMTypeCode, gives 10 here, so the code is "PC-10".
            ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 2, ValueSource = 30, SegmentValue = "MMTypeCode" });
            Assert.AreEqual("PC-10", ServiceCall.Run(() => PHCSlipLogic.GetPHCSlipCode(shop.Id, "en-US")));
            // The slip code of this entity is automatic. The transfer code has no definition here
            // and is not.
            Assert.AreEqual(new[] { "Y", "N" }, new[] { "IM_PHCSlip", "IM_InvTransfer" }.Select(p => ServiceCall.Run(() => PHCSlipLogic.GetIsAuto(p, p == "IM_PHCSlip" ? "PHCSlipCode" : "InvTransferCode", -1, shop.Id))).ToArray());
        }

        [Test]
        public void TransferLineInTransitIsAllocatedInAndPostedIntoTheDestination()
        {
            InvSummary lot = Stock("B49I");
            // Destination is another entity with warehouse management on, so the transfer crosses
            // entities.
            Entity port = ServiceCall.MakeGroup("B49-P");
            ServiceCall.Make(new Option { Entity = port, OptionName = "WAREHOUSE_MANAGEMENT", OptionValue = "Y" });
            StorageArea quay = ServiceCall.Make(new StorageArea { StorageAreaCode = "B49-Q", StorageAreaName = "B49 quay", Entity = port, BGEntity = port, Warehouse = ServiceCall.Make(new Warehouse { WarehouseCode = "B49-W", Entity = port }) });
            InvTransferDTO transfer = new InvTransferDTO { InvTransferCode = "B49-IN", isAuto = "N", MMTypeCode = 50, EntityID = shop.Id, FromEntityID = shop.Id, ToEntityID = port.Id, FromStorageAreaID = area.Id, ToStorageAreaID = quay.Id, DocumentDate = DateTime.Today, Status = 10, InvTransferDetail = new ZENSANIARecords<InvTransferDetailDTO>() };
            // The line is saved already at status 60, without going through allocation out first.
            transfer.InvTransferDetail.Created.Add(new InvTransferDetailDTO { LineNumber = 1, ItemID = lot.Item.Id, StdItemID = lot.StdItem.Id, UMCode = "B49I-PC", Qty = 7, LineStatus = 60 });
            int id = ServiceCall.Run(() => InvTransferLogic.SaveInvTransfer(transfer));

            // Allocation in moves the line to status 80.
            ServiceCall.Run(() => InvTransferLogic.AllocateTransferIn(id));
            Assert.AreEqual(80, ServiceCall.Run(() => InvTransferLogic.GetInvTransferById(id)).Items.Single().LineStatus);
            // Posting puts the 7 into the quay of the destination entity.
            Assert.IsTrue(ServiceCall.Run(() => InvItemAllocLogic.UpdateInventory(201, id, ServiceCall.SignIn().Id)));
            Assert.AreEqual(7m, ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", port.Id, "", lot.StdItem.Id, lot.Item.Id, quay.Id, PagingOptions.Default)).Items.Single().BalanceQty);
        }

        [Test]
        public void LotControlledTransferLineIsAllocatedInLotByLot()
        {
            PdmData pdm = new PdmData("B49L");
            Entity depot = pdm.Group;
            int lotStd = pdm.SaveStdItem("B49L-S", "PCS");
            // SaveStdItem also creates an item under the same code, and that item is looked up
            // here.
            Item lotItem = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B49L-S")).Items.Single();
            ServiceCall.Make(new Option { Entity = depot, OptionName = "WAREHOUSE_MANAGEMENT", OptionValue = "Y" });
            ServiceCall.Make(new Option { Entity = depot, OptionName = "LOT_CONTROL", OptionValue = "Y" });
            // Lot control is switched on both as an entity option and for the item's warehouse
            // data.
            ServiceCall.Run(() => ProdDataLogic.SaveWarehouseData(new ItemWarehouseDataDTO { EntityID = depot.Id, StdItemID = lotStd, ItemID = lotItem.Id, InvUMCode = "PCS", IsLotControl = "Y" }));
            Warehouse store = ServiceCall.Make(new Warehouse { WarehouseCode = "B49L-W", Entity = depot });
            StorageArea from = ServiceCall.Make(new StorageArea { StorageAreaCode = "B49L-F", Entity = depot, BGEntity = depot, Warehouse = store });
            StorageArea to = ServiceCall.Make(new StorageArea { StorageAreaCode = "B49L-T", Entity = depot, BGEntity = depot, Warehouse = store });
            InvTransferDTO transfer = new InvTransferDTO { InvTransferCode = "B49L-IT", isAuto = "N", MMTypeCode = 50, EntityID = depot.Id, FromEntityID = depot.Id, ToEntityID = depot.Id, FromStorageAreaID = from.Id, ToStorageAreaID = to.Id, DocumentDate = DateTime.Today, Status = 10, InvTransferDetail = new ZENSANIARecords<InvTransferDetailDTO>() };
            transfer.InvTransferDetail.Created.Add(new InvTransferDetailDTO { LineNumber = 1, ItemID = lotItem.Id, StdItemID = lotStd, UMCode = "PCS", Qty = 7, LineStatus = 60 });
            int id = ServiceCall.Run(() => InvTransferLogic.SaveInvTransfer(transfer));
            InvTransferDetail line = new InvTransferDetailManager().GetByCriteria(Filter.Equal("InvTransfer.Id", id)).Items.Single();
            // the line went out as 3 of lot A and 4 of lot B
            foreach (KeyValuePair<string, decimal> lot in new Dictionary<string, decimal> { { "A", 3 }, { "B", 4 } })
            {
                // Out-allocation rows are written directly, one per lot, so allocation in has lots
                // to copy.
                ServiceCall.Make(new InvTransferOutAllocDetail { InvTransfer = line.InvTransfer, InvTransferDetail = line, StdItem = line.StdItem, Item = line.Item, StorageArea = from, UMCode = "PCS", LotNo = lot.Key, Qty = lot.Value, BaseQty = lot.Value });
            }

            ServiceCall.Run(() => InvTransferLogic.AllocateTransferIn(id));
            // Allocation in mirrors the out rows lot by lot. "0" drops the decimals, and sorting
            // fixes the order.
            Assert.AreEqual(new[] { "A:3", "B:4" }, ServiceCall.Run(() => new InvTransferInAllocDetailManager().GetByInvTransferDetailID(line.Id).Select(p => p.LotNo + ":" + p.Qty.ToString("0")).OrderBy(p => p).ToArray()));
        }

        [Test]
        public void EqualQuantitiesHeldByAnAdjustmentAndATransferAreBothTiedUp()
        {
            InvSummary lot = Stock("B47T");
            // Adjustment and transfer each hold 3 of the same lot. The rows are built directly
            // with equal quantities.
            InvAdjustmentDetail adjusting = ServiceCall.Make(new InvAdjustmentDetail { InvAdjustment = ServiceCall.Make(new InvAdjustment { InvAdjustmentCode = "B47T-IA", MMTypeCode = 20, Entity = shop, DocumentDate = DateTime.Today }),
                LineNumber = 1, Item = lot.Item, StdItem = lot.StdItem, StorageArea = area, UMCode = "B47T-PC", Qty = 3, LineStatus = 10 });
            ServiceCall.Make(new InvAdjustmentAllocDetail { InvAdjustment = adjusting.InvAdjustment, InvAdjustmentDetail = adjusting, InvSummaryID = lot.Id, Item = lot.Item, StdItem = lot.StdItem, StorageArea = area, UMCode = "B47T-PC", LotNo = "L7", Qty = 3, BaseQty = 3 });
            InvTransferDetail moving = ServiceCall.Make(new InvTransferDetail { InvTransfer = ServiceCall.Make(new InvTransfer { InvTransferCode = "B47T-IT", MMTypeCode = 50, Entity = shop, FromEntity = shop, ToEntity = shop, FromStorageArea = area, ToStorageArea = area, DocumentDate = DateTime.Today }),
                LineNumber = 1, Item = lot.Item, StdItem = lot.StdItem, UMCode = "B47T-PC", Qty = 3, LineStatus = 10 });
            ServiceCall.Make(new InvTransferOutAllocDetail { InvTransfer = moving.InvTransfer, InvTransferDetail = moving, InvSummaryID = lot.Id, Item = lot.Item, StdItem = lot.StdItem, StorageArea = area, UMCode = "B47T-PC", LotNo = "L7", Qty = 3, BaseQty = 3 });

            // Both holds count: 3 + 3 = 6, on the balance and on the lot summary.
            Assert.AreEqual(6m, ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", lot.StdItem.Id, lot.Item.Id, area.Id, PagingOptions.Default)).Items.Single().TotalOccupiedQty);
            Assert.AreEqual(6, ServiceCall.Run(() => InvSummaryLogic.GetInvSummaryDetail(shop.Id, area.Id, "B47T-I", 0, 0, null, PagingOptions.Default)).Items.Single().TieUp);
        }

        [Test]
        public void AdjustmentIsSavedAllocatedFromStockAndListed()
        {
            // 2 BOX issued out of stock.
            int id = SaveAdjustment("B50-IA1", (int)MMType.IssueOutStock, 2);
            InvAdjustmentDTO read = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentById(id));
            Assert.AreEqual(new object[] { "B50-IA1", 1 }, new object[] { read.InvAdjustmentCode, read.MaxLineNo });
            InvAdjustmentDetailDTO line = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAjustmentDetailsById(id, PagingOptions.Default)).Items.Single();
            // 2 BOX × 10 = 20 PCS.
            Assert.AreEqual(20m, line.BaseQty);

            ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(id));
            InvAdjustmentDTO listed = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InvAdjustmentCode", "B50-IA1") })).Items.Single();
            // The listing resolves the storage area name and keeps AdjustReason 3 from
            // SaveAdjustment.
            Assert.AreEqual(new object[] { "B50 shelf", 3 }, new object[] { listed.StorageAreaName, listed.AdjustReason });

            ServiceCall.Run(() => InvAdjustmentLogic.UpdateInvAdjustmentStatus(id, StatusValues.Approved));
            Assert.AreEqual((int)StatusValues.Approved, ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentById(id)).Status);

            // 20 of the 30 are held: a second issue of 2 boxes falls short and allocates nothing
            int second = SaveAdjustment("B50-IA2", (int)MMType.IssueOutStock, 2);
            Assert.Throws<InsufficientInventoryException>(() => ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(second)));
            // The adjustment that failed to allocate can still be deleted.
            ServiceCall.Run(() => InvAdjustmentLogic.DeleteInvAdjustment(new List<int> { second }));
            Assert.AreEqual(0, ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InvAdjustmentCode", "B50-IA2") })).Items.Count);
        }

        [Test]
        public void BalanceAndSummaryShowWhatAnAdjustmentHolds()
        {
            InvSummary lot = Stock("B46");
            StdItem tea = lot.StdItem;
            Item cup = lot.Item;
            // Journal row written directly, since Stock writes none. It is read back at the end.
            ServiceCall.Make(new InvJournal { Entity = shop, StorageArea = area, StdItem = tea, Item = cup, InvSummary = lot, LotNo = "L7", InQty = 30, MMTypeCode = 10 });
            ZENSANIARecords<InvAdjustmentDetailDTO> lines = new ZENSANIARecords<InvAdjustmentDetailDTO>();
            lines.Created.Add(new InvAdjustmentDetailDTO { LineNumber = 1, ItemID = cup.Id, StdItemID = tea.Id, StorageAreaID = area.Id, UMCode = "B46-PC", Qty = 4, LineStatus = 10 });
            int id = ServiceCall.Run(() => InvAdjustmentLogic.SaveInvAdjustment(new InvAdjustmentDTO { InvAdjustmentCode = "B46-IA", isAuto = "N", MMTypeCode = 20, EntityID = shop.Id, StorageAreaID = area.Id, DocumentDate = DateTime.Today, Status = 10 }, lines));
            ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(id));

            InvBalanceQueryDTO balance = ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceSummary("en-US", shop.Id, "", tea.Id, cup.Id, area.Id, PagingOptions.Default)).Items.Single();
            // Held 4 of the 30, with unit name and area code resolved in en-US.
            Assert.AreEqual(new object[] { 30m, 4m, "Piece", "B50-A" }, new object[] { balance.BalanceQty, balance.TotalOccupiedQty, balance.UMName, balance.StorageAreaCode });
            InvBalanceOccupyDetailDTO held = ServiceCall.Run(() => InvBalanceLogic.GetInvBalanceOccupyDetail("en-US", tea.Id, cup.Id, area.Id, PagingOptions.Default)).Items.Single();
            // The holding document is listed with its type 20 as "Loss" and status 10 as "Open".
            Assert.AreEqual(new object[] { "B46-IA", 4m, "Loss", "Open" }, new object[] { held.DocumentNo, held.OccupiedQty, held.MMTypeName, held.StatusName });
            Assert.AreEqual(new[] { "B50-A" }, ServiceCall.Run(() => InvBalanceLogic.GetAllStorageAreaByEntityId(shop.Id)).Select(p => p.StorageAreaCode).ToArray());

            TransformInvSummaryDetailDTO summary = ServiceCall.Run(() => InvSummaryLogic.GetInvSummaryDetail(shop.Id, area.Id, "B46-I", 0, 0, null, PagingOptions.Default)).Items.Single();
            // TieUp is an int, unlike the decimal quantities.
            Assert.AreEqual(new object[] { lot.Id, 30m, 4, "L7" }, new object[] { summary.InvSummaryID, summary.BalanceQty, summary.TieUp, summary.LotNo });
            TieUpDetailDTO tie = ServiceCall.Run(() => InvSummaryLogic.GetTipUpDetail(lot.Id, PagingOptions.Default)).Items.Single();
            Assert.AreEqual(new object[] { "B46-IA", 4m, "Loss" }, new object[] { tie.DocType, tie.Qty, tie.MMTypeName });
            Assert.AreEqual(new[] { "B50-A" }, ServiceCall.Run(() => InvSummaryLogic.GetStorageAreaByEntityId(shop.Id)).Select(p => p.StorageAreaCode).ToArray());

            InvJournalDTO journal = ServiceCall.Run(() => InvJournalLogic.GetInvJournal(PagingOptions.Default, new List<Filter> { Filter.Equal("Item.Id", cup.Id) })).Items.Single();
            Assert.AreEqual(new object[] { "L7", 30m }, new object[] { journal.LotNo, journal.InQty });
        }

        [Test]
        public void AtpPolicyOfAnEntityIsSavedAndChanged()
        {
            // Looked up by entity id. The shop has no policy until the first save.
            Assert.IsNull(ServiceCall.Run(() => AtpPolicyLogic.GetAtpPolicyById(shop.Id)));
            ATPPolicyDTO saved = ServiceCall.Run(() => AtpPolicyLogic.SaveOrUpdateAtpPolicy(new ATPPolicyDTO { EntityID = shop.Id, OnHand = "Y", PO = "N", SO = "Y" }));
            saved.PO = "Y";
            // The saved DTO carries its Id, so the second save updates the same policy.
            ServiceCall.Run(() => AtpPolicyLogic.SaveOrUpdateAtpPolicy(saved));
            ATPPolicyDTO read = ServiceCall.Run(() => AtpPolicyLogic.GetAtpPolicyById(shop.Id));
            Assert.AreEqual(new object[] { saved.Id, "Y", "Y" }, new object[] { read.Id, read.OnHand, read.PO });
        }
    }
}
