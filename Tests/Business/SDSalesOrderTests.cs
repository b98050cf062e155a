/*
 * Tests sales order logic against one shared set of trading partners. MakeTradingPartners runs
 * once and stores the seller, buyer, order type, contact and item in fields for every test, and
 * NewOrder and Line build DTOs from those fields. The first test walks an order through lines,
 * totals, cancel, uncancel and deletion. The second shows PrepareSDData needs a seller work group
 * on the organisation, and the third lets a code rule number an order. Each Logic call goes
 * through ServiceCall.Run, so every read sees committed data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.Business.SD;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A sales order with its lines, totals and status.
    /// </summary>
    [TestFixture]
    public class SDSalesOrderTests
    {
        /// <summary>
        /// Set once in MakeTradingPartners and read by every test; tests add their own orders but
        /// don't change these.
        /// </summary>
        private PdmData data;
        private Entity seller;
        private Entity buyer;
        private int type;
        private int rep;
        private int std;
        private int item;

        [OneTimeSetUp]
        public void MakeTradingPartners()
        {
            data = new PdmData("B60");
            seller = ServiceCall.Make(new Entity { EntityCode = "B60-SELL", EntityName = "Seller", LegalEntity = data.Group, BGEntity = data.Group });
            buyer = ServiceCall.MakeGroup("B60-BUY");
            // The seller's group gets a set of books with one accounting period, February 2024.
            // NewOrder's PostDate of 10 February falls inside it, so the order is expected to get
            // AccYear 2024 and AccPeriod 2.
            SetOfBook books = ServiceCall.Make(new SetOfBook { BookSetCode = "B60", BookSetName = "Books", CurrencyCode = "CNY" });
            // A LegalEntity row is saved under the group's own id to give the group that set of
            // books.
            ServiceCall.Make(new LegalEntity { Id = data.Group.Id, SetOfBook = books });
            // EndDate runs to 23:59:59 so the whole last day lies in the period.
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = 2024, AccPeriod = 2, BeginDate = new DateTime(2024, 2, 1), EndDate = new DateTime(2024, 2, 29, 23, 59, 59) });
            type = ServiceCall.Make(new OrderType { OrderTypeCode = "B60-STD", OrderTypeName = "Standard" }).Id;
            rep = ServiceCall.Make(new Contact { ContactCode = "B60-REP", ContactName = "Rep" }).Id;
            std = data.SaveStdItem("B60-TEE", "PCS");
            // The item row's id is looked up by code, since SaveStdItem returns the standard
            // item's id.
            item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B60-TEE")).Items.Single().Id;
        }

        private OrderDTO NewOrder(string code)
        {
            // Seller and entity are the same and the buyer is also the ship-to. The one contact
            // serves as both purchase agent and sales rep, and the order starts Preliminary.
            return new OrderDTO
            {
                OrderCode = code, isAuto = "N", PostDate = new DateTime(2024, 2, 10), EntityID = seller.Id, SellerID = seller.Id, BuyerID = buyer.Id,
                ShipToID = buyer.Id, SalesOrderTypeID = type, PurchaseAgentID = rep, SalesRepID = rep, CurrencyCode = "CNY", Status = (int)StatusValues.Preliminary
            };
        }

        private OrderDetailDTO Line(int order, decimal qty)
        {
            // Amounts follow the quantity: 3 pieces give Amount and LocalAmount 30 and TaxAmount
            // 3.
            return new OrderDetailDTO { OrderID = order, ItemID = item, StdItemID = std, UMCode = "PCS", LineNum = 1, OrderQty = qty, Amount = qty * 10, LocalAmount = qty * 10, TaxAmount = qty };
        }

        [Test]
        public void OrderIsSavedWithLinesTotalledCancelledAndRemoved()
        {
            int id = ServiceCall.Run(() => SalesOrderLogic.SaveOrUpdateSalesOrder(NewOrder("B60-SO1"))).Id;
            ServiceCall.Run(() => SalesOrderLogic.AddSalesOrderDetailList(new List<OrderDetailDTO> { Line(id, 3) }));
            OrderDetailDTO line = ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderDetailsById(id)).Single();
            // Ordered in the item's own unit, the factor is 1 and the base quantity equals the
            // ordered 3.
            Assert.AreEqual(new[] { 3m, 1m }, new[] { line.BaseOrderQty, line.Factor });
            // Only OrderQty and Amount change, so LocalAmount stays 30 while Amount becomes 40.
            line.OrderQty = 4;
            line.Amount = 40;
            ServiceCall.Run(() => SalesOrderLogic.UpdateSalesOrderDetailList(new List<OrderDetailDTO> { line }));
            Assert.AreEqual(4m, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderDetailSummaryById(PagingOptions.Default, new List<Filter>(), id)).Items.Single().BaseOrderQty);
            // Totals are recomputed by SaveOrderTotalAmount; with one line of Amount 40 and
            // LocalAmount 30 the expected total is 40.
            ServiceCall.Run(() => SalesOrderLogic.SaveOrderTotalAmount(id));

            OrderDTO order = ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderById(id));
            Assert.AreEqual(new object[] { 40m, 1, 2024, 2, rep }, new object[] { order.TotalAmount, order.MaxLineNo, order.AccYear, order.AccPeriod, order.SalesRepID });
            // The summary filtered by code holds just this order's id.
            Assert.AreEqual(new[] { id }, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("OrderCode", "B60-SO1") })).Items.Select(p => p.Id).ToArray());
            SalesOrderSummaryDTO summary = ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderSimpleSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("OrderCode", "B60-SO1") })).Items.Single();
            // The simple summary resolves ids into names; the buyer's name equals its code because
            // MakeGroup uses the code as the name.
            Assert.AreEqual(new object[] { "B60-BUY", "Rep", "Standard", 40m }, new object[] { summary.BuyerName, summary.SalesRepName, summary.SalesOrderTypeName, summary.TotalAmount });

            // Cancel then uncancel returns the order to Preliminary, the status it was saved with.
            ServiceCall.Run(() => SalesOrderLogic.CancelSalesOrder(new List<int> { id }));
            Assert.AreEqual((int)StatusValues.Cancelled, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderById(id)).Status);
            ServiceCall.Run(() => SalesOrderLogic.UnCancelSalesOrder(new List<int> { id }));
            Assert.AreEqual((int)StatusValues.Preliminary, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderById(id)).Status);

            // After the line is deleted the total is recomputed, and with no lines left it is 0.
            ServiceCall.Run(() => SalesOrderLogic.DeleteSalesOrderDetailList(new List<OrderDetailDTO> { line }));
            Assert.IsEmpty(ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderDetailsById(id)));
            ServiceCall.Run(() => SalesOrderLogic.SaveOrderTotalAmount(id));
            Assert.AreEqual(0m, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderById(id)).TotalAmount);
            // After deletion a summary filtered by the order's id counts no records.
            ServiceCall.Run(() => SalesOrderLogic.DeleteSalesOrder(new List<int> { id }));
            Assert.AreEqual(0, ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("Id", id) })).TotalRecordCount);
        }

        [Test]
        public void NewOrderIsPreparedWithTheSellersWorkGroups()
        {
            // Any payment term will do; the first one listed is taken.
            int term = ServiceCall.Run(() => EntityLogic.GetPaymentTermLists()).First().PaymentTermID;
            int org = ServiceCall.Run(() => EntityLogic.SaveOrCreateOrgEntity(new OrgEntityDTO
            {
                EntityCode = "B60-ORG", EntityName = "Sales org", ShortName = "B60-ORG", Status = 41, PCCode = 10, SolutionType = 1,
                BAOrganization = new OrganizationDTO { PaymentTermID = term, TaxNo = "T-B60" }
            })).Id;
            // Without a work group on the new organisation, PrepareSDData throws
            // WorkGroupException.
            Assert.Throws<WorkGroupException>(() => ServiceCall.Run(() => SalesOrderLogic.PrepareSDData(buyer.Id, org)));

            // A work group of the seller contact role type, on that organisation and with its own
            // department, lets the same call succeed.
            ServiceCall.Make(new WorkGroup { WorkGroupCode = "B60-WG", WorkGroupName = "Sales team", WorkGroupType = (int)ContactRoleTypeEnum.SellerContactRole, Entity = new EntityManager().LoadById(org),
                Department = ServiceCall.Make(new Department { DeptCode = "B60-SALES", DeptName = "Sales" }) });
            OrderPartnerListDTO prepared = ServiceCall.Run(() => SalesOrderLogic.PrepareSDData(buyer.Id, org));
            // The prepared Customer is the organisation passed as the second argument, not the
            // buyer.
            Assert.AreEqual(new object[] { "Sales team", "B60-ORG" }, new object[] { prepared.WorkGroup.Single().WorkGroupName, prepared.Customer.EntityCode });
        }

        [Test]
        public void NewOrderIsNumberedByTheSellersCodeRuleForItsBuyer()
        {
            // The rule for SD_Order on the seller joins the segment whose value is BuyerID with a
            // three-wide sequence starting at 1, separated by a dash. For a buyer with id 57, the
            // first code would be 57-001.
            FlexCode code = ServiceCall.Make(new FlexCode { DocTypeName = "SD_Order", FieldName = "OrderCode", Separator = "-", IsAutomation = "Y", Entity = seller });
            ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 1, ValueSource = 30, SegmentValue = "BuyerID" });
            FlexCodeSegment counter = ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 2, ValueSource = 40, SegmentWidth = 3 });
            ServiceCall.Make(new FlexCodeSequence { FlexCodeSegment = counter, StartValue = 1, Increments = 1 });
            // No code is given and isAuto is Y, so the code must come from the rule.
            OrderDTO order = NewOrder(null);
            order.isAuto = "Y";
            int id = ServiceCall.Run(() => SalesOrderLogic.SaveOrUpdateSalesOrder(order)).Id;
            Assert.AreEqual(buyer.Id + "-001", ServiceCall.Run(() => SalesOrderLogic.GetSalesOrderById(id)).OrderCode);
        }
    }
}
