/*
 * Tests purchase orders and goods receipts through PUOrderLogic and GRLogic, with each call
 * wrapped in ServiceCall.Run. NewOrder builds everything an order needs and leaves the item,
 * standard item, buyer and seller in fields that the tests use afterwards, so it must run first in
 * each test. The tests check totals, addresses, stock and price lookups, receipt lines made from
 * an order, rejects that may not exceed a line's rejected quantity, and the removal of lines,
 * terms, addresses and whole documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.HR;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Purchase orders and goods receipts.
    /// </summary>
    [TestFixture]
    public class PUOrderLogicTests
    {
        /// <summary>
        /// Set by NewOrder and read by the test that called it; each test overwrites them with its
        /// own records.
        /// </summary>
        private int std;
        private Item item;
        private Entity buyer;
        private Entity seller;

        /// <summary>
        /// A purchase order of a buyer whose legal entity has books open today, from a seller, through OrderTypeLogic and PUOrderLogic.
        /// </summary>
        private OrderDTO NewOrder(string code)
        {
            // PdmData supplies pdm.Group, which becomes both the buyer's legal entity and its
            // business group.
            PdmData pdm = new PdmData(code);
            std = pdm.SaveStdItem(code + "-S", "PCS");
            item = ServiceCall.Make(new Item { ItemCode = code + "-I", StdItem = new StdItemManager().GetById(std) });
            seller = ServiceCall.MakeGroup(code + "-SE");
            SetOfBook books = ServiceCall.Make(new SetOfBook { BookSetCode = code, BookSetName = "Books", CurrencyCode = "CNY" });
            // The legal entity shares the group's Id and uses the new book set.
            ServiceCall.Make(new LegalEntity { Id = pdm.Group.Id, SetOfBook = books });
            buyer = ServiceCall.Make(new Entity { EntityCode = code + "-BU", EntityName = "Buyer", LegalEntity = pdm.Group, BGEntity = pdm.Group });
            // The period covers today's year and month and runs from yesterday to tomorrow, so the
            // books are open today.
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = DateTime.Today.Year, AccPeriod = DateTime.Today.Month, BeginDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1) });
            Contact agent = ServiceCall.Make(new Contact { ContactCode = code + "-C", ContactName = "Agent", Entity = buyer });
            // The type with role 1 is used as the sales order type and the one with role 2 as the
            // purchase order type.
            int so = ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(new OrderTypeDTO { OrderTypeCode = code + "-SO", OrderRoleType = 1 })).Id;
            int dept = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = code + "-D", DeptName = "Buying", EntityID = buyer.Id }));
            int po = ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(new OrderTypeDTO { OrderTypeCode = code + "-PO", OrderRoleType = 2 })).Id;

            // The seller ships and the buyer receives and is billed; one contact serves as both
            // purchase agent and sales rep.
            OrderDTO order = ServiceCall.Run(() => PUOrderLogic.SaveOrUpdatePUOrder(new OrderDTO { OrderCode = code + "-PO", isAuto = "N", EntityID = buyer.Id, BuyerID = buyer.Id, SellerID = seller.Id,
                ShipFromID = seller.Id, ShipToID = buyer.Id, BillToID = buyer.Id, SalesOrderTypeID = so, PurchaseOrderTypeID = po, PurchaseDeptID = dept, PurchaseAgentID = agent.Id, SalesRepID = agent.Id, PostDate = DateTime.Now, CurrencyCode = "CNY", ExchangeRate = 1 }));
            // Two lines, numbered 10 and 20: 3 pieces for 30 (local 60, tax 3) and 1 piece for 5
            // (local 10, tax 1).
            ServiceCall.Run(() => PUOrderLogic.AddPUDetailList(new List<OrderDetailDTO>
            {
                new OrderDetailDTO { OrderID = order.Id, LineNum = 10, ItemID = item.Id, StdItemID = std, UMCode = "PCS", OrderQty = 3, Factor = 1, Amount = 30, LocalAmount = 60, TaxAmount = 3, ShipToID = buyer.Id },
                new OrderDetailDTO { OrderID = order.Id, LineNum = 20, ItemID = item.Id, StdItemID = std, UMCode = "PCS", OrderQty = 1, Factor = 1, Amount = 5, LocalAmount = 10, TaxAmount = 1, ShipToID = buyer.Id }
            }));
            // Recomputes the header totals from the two lines; GetPUOrderById then reads 35, 70
            // and 4.
            ServiceCall.Run(() => PUOrderLogic.SaveOrderTotalAmount(order.Id));
            return order;
        }

        [Test]
        public void OrderIsSavedWithLinesTotalledOrderedAndPriced()
        {
            OrderDTO order = NewOrder("B57");
            // After the order is saved, it has three address rows.
            Assert.AreEqual(3, ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByOrderId(order.Id)).Count);
            OrderDTO read = ServiceCall.Run(() => PUOrderLogic.GetPUOrderById(order.Id));
            // The totals are the line sums: 30 + 5 = 35, 60 + 10 = 70, 3 + 1 = 4; MaxLineNo is the
            // highest line number, 20.
            Assert.AreEqual(new object[] { 35m, 70m, 4m, 20 }, new object[] { read.TotalAmount, read.LocalTotalAmount, read.TotalTaxAmount, read.MaxLineNo });

            ServiceCall.Run(() => PUOrderLogic.UpdateOrderStatus(order.Id, StatusValues.Ordered));
            // After the status is set to Ordered, each line's OriginalPOQty equals its OrderQty, 3
            // and 1.
            Assert.AreEqual(new decimal?[] { 3m, 1m }, ServiceCall.Run(() => PUOrderLogic.GetPUDetailsById(order.Id)).OrderBy(p => p.LineNum).Select(p => p.OriginalPOQty).ToArray());

            // The on-way query is expected to give one row of quantity 2, and the in-stock query
            // no rows.
            Assert.AreEqual(new[] { 2m }, ServiceCall.Run(() => PUOrderLogic.GetOnWayStock(item.Id, buyer.Id, 2)).Items.Select(p => p.Qty).ToArray());
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetInStock(item.Id, buyer.Id, 1)).Items);

            ServiceCall.Make(new ItemSalesData { EntityID = seller.Id, ItemID = item.Id, StdItemID = std, ListPrice = 12.345m });
            ItemPriceDTO query = new ItemPriceDTO { SellerID = seller.Id, BuyerID = buyer.Id, ItemID = item.Id, StdItemID = std, UMCode = "PCS", CurrencyCode = "CNY", Qty = 2, PriceFormat = "#.##", QtyFormat = "#.##" };
            // The seller's list price of 12.345 comes back rounded to the two decimals of
            // PriceFormat "#.##", so 12.35.
            Assert.AreEqual(12.35m, ServiceCall.Run(() => PUOrderLogic.GetItemPrice(query)));
            // No vendor price and no purchase history exist yet, so these give 0 and an empty
            // list.
            Assert.AreEqual(0m, ServiceCall.Run(() => PUOrderLogic.GetItemVendorPrice(query)).VendorPrice);
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetPUHistoryPrice(query)).Items);
            // six receipts, the latest stored last: the five latest are the history
            for (int day = 6; day >= 1; day--)
            {
                ServiceCall.Make(new PurchaseHistory { RelatedDocType = 205, BuyerID = buyer.Id, SellerID = seller.Id, ItemID = item.Id, CurrencyCode = "CNY", OrderCode = "B57-" + day, DocDate = DateTime.Today.AddDays(-day), Price = day, CreatedDate = DateTime.Today.AddDays(-day) });
            }
            // The rows come back newest first, from 1 to 5 days back; B57-6, the oldest, is left
            // out.
            Assert.AreEqual(new[] { "B57-1", "B57-2", "B57-3", "B57-4", "B57-5" }, ServiceCall.Run(() => PUOrderLogic.GetPUHistoryPrice(query)).Items.Select(p => p.OrderCode).ToArray());
            // No offer covers the item, so the offer price list is empty.
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetOfferPrice(query)).Items);
        }

        [Test]
        public void GoodsAreReceivedFromAnOrder()
        {
            OrderDTO order = NewOrder("B58");
            // The receipt header is built from the order, with its code and the total of 35.
            GRDTO gr = ServiceCall.Run(() => GRLogic.GenerateGRDataFromOrder(order.Id));
            Assert.AreEqual(new object[] { "B58-PO", 35m }, new object[] { gr.OrderCode, gr.TotalAmount });
            gr.GRCode = "B58-GR";
            gr.IsAuto = "N";
            gr.DocumentDate = DateTime.Today;
            // Saving with the buyer and its business group makes the buyer the receipt's entity.
            gr = ServiceCall.Run(() => GRLogic.SaveOrUpdateGR(gr, buyer.Id, buyer.BGEntity.Id));
            Assert.AreEqual(buyer.Id, gr.EntityID);
            Assert.AreEqual("B58-GR", ServiceCall.Run(() => GRLogic.GetGRById(gr.Id)).GRCode);

            List<GRDetailDTO> lines = ServiceCall.Run(() => GRLogic.GenerateGRDetailDataFromOrder(order.Id, gr.Id, buyer.Id, buyer.BGEntity.Id, null));
            // Each generated line accepts the full ordered quantity, 1 or 3, until the test
            // changes it.
            Assert.AreEqual(new[] { 1m, 3m }, lines.Select(p => p.QtyAccepted).OrderBy(p => p).ToArray());
            GRDetailDTO short3 = lines.Single(p => p.QtyShipped == 3);
            // The 3-piece line is split into 2 accepted and 1 rejected before the save.
            short3.QtyAccepted = 2;
            short3.QtyRejected = 1;
            // Before the lines are saved, both order lines are still offered for receipt, each
            // under the standard item's name.
            List<GRDetailChooseItemDTO> choices = ServiceCall.Run(() => GRLogic.GetGRDetailChooseItems(order.Id, new PagingOptions())).Items;
            Assert.AreEqual(new[] { 1m, 3m }, choices.Select(p => p.OrderQty).OrderBy(p => p).ToArray());
            Assert.AreEqual(new[] { "B58-S name", "B58-S name" }, choices.Select(p => p.ItemName).ToArray());
            ServiceCall.Run(() => GRLogic.SaveOrUpdateGRDetail(lines));
            List<GRDetailDTO> saved = ServiceCall.Run(() => GRLogic.GetGRDetailDtos(new List<Filter> { Filter.Equal("GR.Id", gr.Id) }));
            // Sums over the saved lines: accepted 2 + 1 = 3, rejected 1 + 0 = 1.
            Assert.AreEqual(new object[] { 3m, 1m }, new object[] { saved.Sum(p => p.QtyAccepted), saved.Sum(p => p.QtyRejected) });

            Assert.AreEqual(new decimal?[] { 1m, 2m }, ServiceCall.Run(() => GRLogic.GetGRDetailFromOderDtos(gr.Id, new PagingOptions())).Items.Select(p => p.QtyAccepted).OrderBy(p => p).ToArray());
            // Once both lines are on the receipt, the order has nothing left to choose.
            Assert.IsEmpty(ServiceCall.Run(() => GRLogic.GetGRDetailChooseItems(order.Id, new PagingOptions())).Items);

            int rejected = saved.Single(p => p.QtyRejected == 1).Id;
            ZENSANIARecords<GRRejectDetailDTO> rejects = new ZENSANIARecords<GRRejectDetailDTO>();
            rejects.Created.Add(new GRRejectDetailDTO { GRID = gr.Id, GRDetailID = rejected, QtyRejected = 1, ComplaintReasonCode = 1 });
            ServiceCall.Run(() => GRLogic.SaveOrUpdateGRRejectDetail(rejects));
            Assert.AreEqual(1, ServiceCall.Run(() => GRLogic.GetGRRejectDetail(new PagingOptions(), new List<Filter> { Filter.Equal("GRDetail.Id", rejected) })).TotalRecordCount);
            // Saving the same reject again would bring the line's rejects to 2 against its 1
            // rejected piece, so it throws GRRejectCountInvalidException.
            Assert.Throws<GRRejectCountInvalidException>(() => ServiceCall.Run(() => GRLogic.SaveOrUpdateGRRejectDetail(rejects)));

            GRDetailDTO one = saved.Single(p => p.QtyRejected == 0);
            // LineStatus 20 is sent through SaveOrUpdateGRDetailInfo, yet the line reads back with
            // 10, so that call is expected to keep the stored status.
            one.LineStatus = 20;
            ZENSANIARecords<GRDetailDTO> changed = new ZENSANIARecords<GRDetailDTO>();
            changed.Updated.Add(one);
            ServiceCall.Run(() => GRLogic.SaveOrUpdateGRDetailInfo(changed, buyer.Id));
            Assert.AreEqual(10, ServiceCall.Run(() => GRLogic.GetGRDetailDtos(new List<Filter> { Filter.Equal("Id", one.Id) })).Single().LineStatus);

            // After approval, the summary found by the receipt's code shows the seller's name and
            // the approved status.
            ServiceCall.Run(() => GRLogic.UpdateGRStatus(gr.Id, StatusValues.Approved));
            List<GRSummaryDTO> found = ServiceCall.Run(() => GRLogic.GetGRSummary(new PagingOptions(), new List<Filter> { Filter.Equal("GRCode", "B58-GR") })).Items;
            Assert.AreEqual(new object[] { "B58-SE", (int)StatusValues.Approved }, new object[] { found.Single().SellerName, found.Single().Status });
            Assert.AreEqual("B58-SE", ServiceCall.Run(() => GRLogic.GenerateGRDataFromGR(gr.Id)).SellerName);
            // The order is expected to report two related documents, of types 204 and 205.
            Assert.AreEqual(new[] { 204, 205 }, ServiceCall.Run(() => PUOrderLogic.GetOrderRelatedDocs(order.Id)).Select(p => p.DocType).OrderBy(p => p).ToArray());
            // For the split order line, the receipt shows the 2 pieces accepted.
            Assert.AreEqual(new[] { 2m }, ServiceCall.Run(() => PUOrderLogic.GetGRByOrderDetailId(short3.OrderDetailID.Value, item.Id)).Select(p => p.QtyAccepted).ToArray());
            Assert.AreEqual(new[] { "B58-PO" }, ServiceCall.Run(() => GRLogic.GetGRFromOrderSummary(new PagingOptions(), new List<Filter> { Filter.Equal("Id", order.Id) })).Items.Select(p => p.OrderCode).ToArray());

            // Deleting the receipt removes it from the summary found by its code.
            ServiceCall.Run(() => GRLogic.DeleteGR(new List<int> { gr.Id }));
            Assert.IsEmpty(ServiceCall.Run(() => GRLogic.GetGRSummary(new PagingOptions(), new List<Filter> { Filter.Equal("GRCode", "B58-GR") })).Items);
        }

        [Test]
        public void ReceiptsOfOtherOrdersLeaveTheOrdersLinesToReceive()
        {
            OrderDTO order = NewOrder("B58K");
            // A receipt for 4 pieces of the same item, made directly and not from this order.
            GR other = ServiceCall.Make(new GR { GRCode = "B58K-GR", Entity = buyer, SellerEntity = seller, Status = 10, DocumentDate = DateTime.Today, PostDate = DateTime.Today });
            ServiceCall.Make(new GRDetail { GR = other, Item = item, UMCode = "PCS", QtyShipped = 4, QtyAccepted = 4 });

            // That receipt does not count against the order: both lines are still generated with
            // their full quantities of 1 and 3, and both remain to choose.
            Assert.AreEqual(new[] { 1m, 3m }, ServiceCall.Run(() => GRLogic.GenerateGRDetailDataFromOrder(order.Id, other.Id, buyer.Id, buyer.BGEntity.Id, null)).Select(p => p.QtyShipped).OrderBy(p => p).ToArray());
            Assert.AreEqual(2, ServiceCall.Run(() => GRLogic.GetGRDetailChooseItems(order.Id, new PagingOptions())).Items.Count);
        }

        [Test]
        public void RejectsOfEachReceiptLineAddUpToItsOwnRejectedQuantity()
        {
            OrderDTO order = NewOrder("B58J");
            GRDTO gr = ServiceCall.Run(() => GRLogic.GenerateGRDataFromOrder(order.Id));
            gr.GRCode = "B58J-GR";
            gr.IsAuto = "N";
            gr.DocumentDate = DateTime.Today;
            gr = ServiceCall.Run(() => GRLogic.SaveOrUpdateGR(gr, buyer.Id, buyer.BGEntity.Id));
            List<GRDetailDTO> lines = ServiceCall.Run(() => GRLogic.GenerateGRDetailDataFromOrder(order.Id, gr.Id, buyer.Id, buyer.BGEntity.Id, null));
            // Every line rejects 1 and accepts the rest: 2 of 3 and 0 of 1.
            lines.ForEach(p => { p.QtyRejected = 1; p.QtyAccepted = p.QtyShipped - 1; });
            ServiceCall.Run(() => GRLogic.SaveOrUpdateGRDetail(lines));

            // Each line gets one reject of 1, which matches its own rejected quantity, so no save
            // throws; the limit applies to each line and not to the receipt as a whole.
            foreach (GRDetailDTO line in ServiceCall.Run(() => GRLogic.GetGRDetailDtos(new List<Filter> { Filter.Equal("GR.Id", gr.Id) })))
            {
                ZENSANIARecords<GRRejectDetailDTO> rejects = new ZENSANIARecords<GRRejectDetailDTO>();
                rejects.Created.Add(new GRRejectDetailDTO { GRID = gr.Id, GRDetailID = line.Id, QtyRejected = 1, ComplaintReasonCode = 1 });
                ServiceCall.Run(() => GRLogic.SaveOrUpdateGRRejectDetail(rejects));
            }
            // The two rejects, one per line, are both found by the receipt's Id.
            Assert.AreEqual(2, ServiceCall.Run(() => GRLogic.GetGRRejectDetail(new PagingOptions(), new List<Filter> { Filter.Equal("GR.Id", gr.Id) })).TotalRecordCount);
        }

        [Test]
        public void OrderLinesAreChangedAndTheOrderRemoved()
        {
            OrderDTO order = NewOrder("B57R");
            List<Filter> byCode = new List<Filter> { Filter.Equal("OrderCode", "B57R-PO") };
            // The summary and the simple summary both find the order by its code, with a total of
            // 35.
            Assert.AreEqual(35m, ServiceCall.Run(() => PUOrderLogic.GetPUOrderSummary(new PagingOptions(), byCode)).Items.Single().TotalAmount);
            Assert.AreEqual("B57R-PO", ServiceCall.Run(() => PUOrderLogic.GetOrderSimpleSummary(new PagingOptions(), byCode)).Items.Single().OrderCode);
            // Queried by role type, ship-to gives no rows, while the full address list of the
            // order does hold a ship-to row.
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByRoleType(order.Id, AddressRoleType.ShipTo)));
            OrderAddressDTO shipTo = ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByOrderId(order.Id)).Single(p => p.AddressRoleType == (int)AddressRoleType.ShipTo);
            shipTo.AddressLine1 = "Dock 4";
            // Updates the ship-to address line, which then reads back changed.
            ServiceCall.Run(() => PUOrderLogic.UpdateOrderAddressList(new List<OrderAddressDTO> { shipTo }));
            Assert.AreEqual("Dock 4", ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByOrderId(order.Id)).Single(p => p.Id == shipTo.Id).AddressLine1);

            List<OrderDetailDTO> lines = ServiceCall.Run(() => PUOrderLogic.GetPUDetailSummaryById(new PagingOptions(), new List<Filter>(), order.Id)).Items.OrderBy(p => p.LineNum).ToList();
            lines[0].OrderQty = 5;
            lines[0].Amount = 50;
            ServiceCall.Run(() => PUOrderLogic.UpdatePUDetailListList(new List<OrderDetailDTO> { lines[0] }));
            ServiceCall.Run(() => PUOrderLogic.DeletePUDetailList(new List<OrderDetailDTO> { lines[1] }));
            ServiceCall.Run(() => PUOrderLogic.SaveOrderTotalAmount(order.Id));
            Assert.AreEqual(50m, ServiceCall.Run(() => PUOrderLogic.GetPUOrderById(order.Id)).TotalAmount);
            Assert.AreEqual(new[] { 5m }, ServiceCall.Run(() => PUOrderLogic.GetPUDetailsById(order.Id)).Select(p => p.OrderQty).ToArray());

            // An order term is added, changed from 30 to 60 days, then deleted, and each step is
            // read back.
            ServiceCall.Run(() => PUOrderLogic.AddOrderTermList(new List<OrderTermDTO> { new OrderTermDTO { OrderID = order.Id, TermName = "Pay", TermContent = "30 days" } }));
            OrderTermDTO term = ServiceCall.Run(() => PUOrderLogic.GetOrderTermByOrderId(order.Id)).Single();
            term.TermContent = "60 days";
            ServiceCall.Run(() => PUOrderLogic.UpdateOrderTermList(new List<OrderTermDTO> { term }));
            Assert.AreEqual("60 days", ServiceCall.Run(() => PUOrderLogic.GetOrderTermByOrderId(order.Id)).Single().TermContent);
            ServiceCall.Run(() => PUOrderLogic.DeleteOrderTermList(new List<OrderTermDTO> { term }));
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetOrderTermByOrderId(order.Id)));
            // No trading term has Id -1, so the list is empty.
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetTradingTermLists(new List<Filter> { Filter.Equal("Id", -1) })));

            // The last line and every address are removed before the order itself; after that, the
            // summary by code is empty.
            ServiceCall.Run(() => PUOrderLogic.DeletePUDetailList(new List<OrderDetailDTO> { lines[0] }));
            ServiceCall.Run(() => PUOrderLogic.DeleteOrderAddressList(PUOrderLogic.GetOrderAddressByOrderId(order.Id)));
            ServiceCall.Run(() => PUOrderLogic.DeletePUOrder(new List<int> { order.Id }));
            Assert.IsEmpty(ServiceCall.Run(() => PUOrderLogic.GetPUOrderSummary(new PagingOptions(), byCode)).Items);
        }
    }
}
