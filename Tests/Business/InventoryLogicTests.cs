using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.IM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// B46-B53: inventory balances and summaries, adjustments and transfers that allocate from them, ATP policy.
    /// </summary>
    [TestFixture]
    public class InventoryLogicTests
    {
        private Entity shop;
        private StorageArea area;
        private StdItem std;
        private Item item;

        [OneTimeSetUp]
        public void MakeStock()
        {
            PdmData pdm = new PdmData("B50");
            shop = pdm.Group;
            area = ServiceCall.Make(new StorageArea { StorageAreaCode = "B50-A", StorageAreaName = "B50 shelf", Entity = shop });
            std = new StdItemManager().GetById(pdm.SaveStdItem("B50-S", "PCS"));
            item = ServiceCall.Make(new Item { ItemCode = "B50-I", StdItem = std });
            ServiceCall.Make(new StdItemUM { StdItemID = std.Id, UMCode = "BOX", Factor1 = 10, Factor2 = 1 });
            ServiceCall.Make(new InvSummary { Entity = shop, StorageArea = area, StdItem = std, Item = item, LotNo = "L1", CheckInDate = DateTime.Today, InQty = 30, BalanceQty = 30 });
            ServiceCall.Make(new InvBalance { Entity = shop, StorageArea = area, StdItem = std, Item = item, InQty = 30, BalanceQty = 30 });
        }

        private int SaveAdjustment(string code, int mmType, decimal qty)
        {
            ZENSANIARecords<InvAdjustmentDetailDTO> lines = new ZENSANIARecords<InvAdjustmentDetailDTO>();
            lines.Created.Add(new InvAdjustmentDetailDTO { LineNumber = 1, ItemID = item.Id, StdItemID = std.Id, StorageAreaID = area.Id, UMCode = "BOX", Qty = qty, LineStatus = 10 });
            return ServiceCall.Run(() => InvAdjustmentLogic.SaveInvAdjustment(new InvAdjustmentDTO { InvAdjustmentCode = code, isAuto = "N", MMTypeCode = mmType, EntityID = shop.Id, StorageAreaID = area.Id, DocumentDate = DateTime.Today, Status = 10, AdjustReason = 3 }, lines));
        }

        [Test]
        public void AdjustmentIsSavedAllocatedFromStockAndListed()
        {
            int id = SaveAdjustment("B50-IA1", (int)MMType.IssueOutStock, 2);
            InvAdjustmentDTO read = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentById(id));
            Assert.AreEqual(new object[] { "B50-IA1", 1 }, new object[] { read.InvAdjustmentCode, read.MaxLineNo });
            InvAdjustmentDetailDTO line = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAjustmentDetailsById(id, PagingOptions.Default)).Items.Single();
            Assert.AreEqual(20m, line.BaseQty);

            ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(id));
            InvAdjustmentDTO listed = ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InvAdjustmentCode", "B50-IA1") })).Items.Single();
            Assert.AreEqual(new object[] { "B50 shelf", 3 }, new object[] { listed.StorageAreaName, listed.AdjustReason });

            ServiceCall.Run(() => InvAdjustmentLogic.UpdateInvAdjustmentStatus(id, StatusValues.Approved));
            Assert.AreEqual((int)StatusValues.Approved, ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentById(id)).Status);

            // 20 of the 30 are held: a second issue of 2 boxes falls short and allocates nothing
            int second = SaveAdjustment("B50-IA2", (int)MMType.IssueOutStock, 2);
            Assert.Throws<InsufficientInventoryException>(() => ServiceCall.Run(() => InvAdjustmentLogic.AutoAllocate(second)));
            ServiceCall.Run(() => InvAdjustmentLogic.DeleteInvAdjustment(new List<int> { second }));
            Assert.AreEqual(0, ServiceCall.Run(() => InvAdjustmentLogic.GetInvAdjustmentSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InvAdjustmentCode", "B50-IA2") })).Items.Count);
        }

        [Test]
        public void AtpPolicyOfAnEntityIsSavedAndChanged()
        {
            Assert.IsNull(ServiceCall.Run(() => AtpPolicyLogic.GetAtpPolicyById(shop.Id)));
            ATPPolicyDTO saved = ServiceCall.Run(() => AtpPolicyLogic.SaveOrUpdateAtpPolicy(new ATPPolicyDTO { EntityID = shop.Id, OnHand = "Y", PO = "N", SO = "Y" }));
            saved.PO = "Y";
            ServiceCall.Run(() => AtpPolicyLogic.SaveOrUpdateAtpPolicy(saved));
            ATPPolicyDTO read = ServiceCall.Run(() => AtpPolicyLogic.GetAtpPolicyById(shop.Id));
            Assert.AreEqual(new object[] { saved.Id, "Y", "Y" }, new object[] { read.Id, read.OnHand, read.PO });
        }
    }
}
