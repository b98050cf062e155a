using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// B57 purchase orders.
    /// </summary>
    [TestFixture]
    public class PUOrderLogicTests
    {
        [Test]
        public void OrderIsSavedWithLinesTotalledOrderedAndPriced()
        {
            PdmData pdm = new PdmData("B57");
            int std = pdm.SaveStdItem("B57-S", "PCS");
            Item item = ServiceCall.Make(new Item { ItemCode = "B57-I", StdItem = new StdItemManager().GetById(std) });
            Entity seller = ServiceCall.MakeGroup("B57-SE");
            SetOfBook books = ServiceCall.Make(new SetOfBook { BookSetCode = "B57", BookSetName = "Books", CurrencyCode = "CNY" });
            ServiceCall.Make(new LegalEntity { Id = pdm.Group.Id, SetOfBook = books });
            Entity buyer = ServiceCall.Make(new Entity { EntityCode = "B57-BU", EntityName = "Buyer", LegalEntity = pdm.Group, BGEntity = pdm.Group });
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = DateTime.Today.Year, AccPeriod = DateTime.Today.Month, BeginDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1) });
            Contact agent = ServiceCall.Make(new Contact { ContactCode = "B57-C", ContactName = "Agent" });
            int so = ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(new OrderTypeDTO { OrderTypeCode = "B57-SO", OrderRoleType = 1 })).Id;

            OrderDTO order = ServiceCall.Run(() => PUOrderLogic.SaveOrUpdatePUOrder(new OrderDTO { OrderCode = "B57-PO", isAuto = "N", EntityID = buyer.Id, BuyerID = buyer.Id, SellerID = seller.Id,
                ShipFromID = seller.Id, ShipToID = buyer.Id, BillToID = buyer.Id, SalesOrderTypeID = so, PurchaseAgentID = agent.Id, SalesRepID = agent.Id, PostDate = DateTime.Now, CurrencyCode = "CNY", ExchangeRate = 1 }));
            Assert.AreEqual(3, ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByOrderId(order.Id)).Count);
            ServiceCall.Run(() => PUOrderLogic.AddPUDetailList(new List<OrderDetailDTO>
            {
                new OrderDetailDTO { OrderID = order.Id, LineNum = 10, ItemID = item.Id, StdItemID = std, UMCode = "PCS", OrderQty = 3, Amount = 30, LocalAmount = 60, TaxAmount = 3, ShipToID = buyer.Id },
                new OrderDetailDTO { OrderID = order.Id, LineNum = 20, ItemID = item.Id, StdItemID = std, UMCode = "PCS", OrderQty = 1, Amount = 5, LocalAmount = 10, TaxAmount = 1, ShipToID = buyer.Id }
            }));
            ServiceCall.Run(() => PUOrderLogic.SaveOrderTotalAmount(order.Id));
            OrderDTO read = ServiceCall.Run(() => PUOrderLogic.GetPUOrderById(order.Id));
            Assert.AreEqual(new object[] { 35m, 70m, 4m, 20 }, new object[] { read.TotalAmount, read.LocalTotalAmount, read.TotalTaxAmount, read.MaxLineNo });

            ServiceCall.Run(() => PUOrderLogic.UpdateOrderStatus(order.Id, StatusValues.Ordered));
            Assert.AreEqual(new decimal?[] { 3m, 1m }, ServiceCall.Run(() => PUOrderLogic.GetPUDetailsById(order.Id)).OrderBy(p => p.LineNum).Select(p => p.OriginalPOQty).ToArray());

            ServiceCall.Make(new ItemSalesData { EntityID = seller.Id, ItemID = item.Id, StdItemID = std, ListPrice = 12.345m });
            ItemPriceDTO query = new ItemPriceDTO { SellerID = seller.Id, BuyerID = buyer.Id, ItemID = item.Id, StdItemID = std, UMCode = "PCS", CurrencyCode = "CNY", Qty = 2, PriceFormat = "#.##", QtyFormat = "#.##" };
            Assert.AreEqual(12.35m, ServiceCall.Run(() => PUOrderLogic.GetItemPrice(query)));
        }
    }
}
