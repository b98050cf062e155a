/*
 * Tests the purchasing flow against the database, from requisition through purchase plans to
 * purchase orders, with business calls wrapped in ServiceCall.Run or ServiceCall.Make. The first
 * test builds its own minimal data inline. The other two call Purchasing, which saves ids in
 * fields for Requisition and the assertions to read. It builds a buyer with books and an open
 * accounting period, an item in purchasing and tax group 55, a work group and agent for that
 * group, and a supplier relation. Requisition writes two lines, 4 at 5 and 6 at 1, at exchange
 * rate 2. Plans sorts by requested quantity, so before plans are edited index 0 is the 4 line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.HR;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Purchase requisitions and purchase plans.
    /// </summary>
    [TestFixture]
    public class PurchaseLogicTests
    {
        [Test]
        public void RequisitionIsSavedReadAndAgreedIntoPlans()
        {
            // The PdmData group serves as every party of this requisition: entity, buyer, purchase
            // entity and ship-to.
            PdmData pdm = new PdmData("B55");
            int std = pdm.SaveStdItem("B55-S", "PCS");
            Item item = ServiceCall.Make(new Item { ItemCode = "B55-I", StdItem = new StdItemManager().GetById(std) });
            int bg = pdm.Group.Id;
            // Department, employee and PR type are saved under that group, and each save returns
            // the new id used below.
            int dept = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = "B55-D", DeptName = "Buying", EntityID = bg }));
            int emp = ServiceCall.Run(() => EmployeeLogic.SaveEmployee(new EmployeeDTO { EmployeeCode = "B55-E", EmployeeName = "Buyer", DeptID = dept, EntityID = bg }));
            int type = ServiceCall.Run(() => PrTypeLogic.SavePRType(new PRTypeDTO { PRTypeCode = "B55-T", PRTypeName = "Stock", BGID = bg }));
            // The PR type must be found again by its code within the group.
            Assert.AreEqual(type, ServiceCall.Run(() => PurchaseLogic.GetPRTypeIDByCode("B55-T", bg)));
            Assert.IsTrue(ServiceCall.Run(() => PurchaseLogic.GetPRTypes()).Items.Any(p => p.Id == type));

            PRDTO pr = new PRDTO { PRCode = "B55-PR", isAuto = "N", EntityID = bg, BuyerID = bg, PurchaseEntityID = bg, ShipToID = bg, PRDeptID = dept, PREmployeeID = emp,
                PRTypeID = type, DocumentDate = DateTime.Today, Status = (int)StatusValues.Draft };
            // The header is saved first without lines to get the id that each line needs as PRID.
            int id = ServiceCall.Run(() => PurchaseLogic.SavePR(pr, null));
            ZENSANIARecords<PRDetailDTO> lines = new ZENSANIARecords<PRDetailDTO>();
            lines.Created.Add(new PRDetailDTO { PRID = id, LineNum = 1, ItemID = item.Id, StdItemID = std, UMCode = "PCS", RequestQty = 4, Price = 2.5m, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = "N" });
            lines.Created.Add(new PRDetailDTO { PRID = id, LineNum = 2, ItemID = item.Id, StdItemID = std, UMCode = "PCS", RequestQty = 6, Price = 1, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = "N" });
            // The header takes its saved id before being saved again together with the lines.
            pr.Id = id;
            ServiceCall.Run(() => PurchaseLogic.SavePR(pr, lines));

            Assert.AreEqual(new[] { "B55-PR" }, ServiceCall.Run(() => PurchaseLogic.GetPRequisition(new PagingOptions(), new List<Filter> { Filter.Like("PRCode", "B55-") })).Items.Select(p => p.PRCode).ToArray());
            Assert.AreEqual(type, ServiceCall.Run(() => PurchaseLogic.GetPRById(id)).PRTypeID);
            List<PRDetailDTO> details = ServiceCall.Run(() => PurchaseLogic.GetPRDetailSummary(new PagingOptions(), id, false)).Items.OrderBy(p => p.LineNum).ToList();
            Assert.AreEqual(new[] { 5m, 2m }, details.Select(p => p.LocalPrice).ToArray());
            int otherStd = pdm.SaveStdItem("B55-S2", "PCS");
            Item other = ServiceCall.Make(new Item { ItemCode = "B55-J", StdItem = new StdItemManager().GetById(otherStd) });
            details[1].ItemID = other.Id;
            details[1].StdItemID = otherStd;
            ZENSANIARecords<PRDetailDTO> change = new ZENSANIARecords<PRDetailDTO>();
            change.Updated.Add(details[1]);
            ServiceCall.Run(() => PurchaseLogic.SavePR(pr, change));

            // Moving the requisition to ArgeeToPurchase is expected to produce one plan per line,
            // with quantities 4 and 6.
            ServiceCall.Run(() => PurchaseLogic.UpdatePRStatus(id, StatusValues.ArgeeToPurchase));
            List<PurchasePlanDTO> plans = ServiceCall.Run(() => PurchaseLogic.GetPurchasePlan(new PagingOptions(), new List<Filter> { Filter.Equal("PR.Id", id) })).Items.OrderBy(p => p.RequestQty).ToList();
            Assert.AreEqual(new[] { 4m, 6m }, plans.Select(p => p.RequestQty).ToArray());
            ZENSANIAList<PRDetailDTO> summary = ServiceCall.Run(() => PurchaseLogic.GetPRDetailSummary(new PagingOptions(), id, true));
            // With the flag set to true, the detail summary carries each line's planned quantity,
            // equal to what was requested.
            Assert.AreEqual(new[] { 4m, 6m }, summary.Items.OrderBy(p => p.LineNum).Select(p => p.PlanQty).ToArray());
            Assert.AreEqual(new[] { "B55-I", "B55-J" }, summary.Items.Select(p => p.ItemCode).ToArray());
            Assert.AreEqual(details.Select(p => p.Id).ToArray(), summary.Items.Select(p => p.Id).ToArray());

            // CheckPurchasePlan is expected to return false for these two plans.
            Assert.IsFalse(ServiceCall.Run(() => PurchaseLogic.CheckPurchasePlan(plans.Select(p => p.Id).ToList())));
            // One plan is completed and the other removed, so only a single plan with status
            // Complete is left.
            ServiceCall.Run(() => PurchaseLogic.CompletePurchasePlan(new List<int> { plans[0].Id }));
            ServiceCall.Run(() => PurchaseLogic.RemovePurchasePlan(new List<int> { plans[1].Id }));
            Assert.AreEqual(new[] { (int)LineStatus.Complete }, ServiceCall.Run(() => PurchaseLogic.GetPurchasePlan(new PagingOptions(), new List<Filter> { Filter.Equal("PR.Id", id) })).Items.Select(p => p.LineStatus).ToArray());
        }

        /// <summary>
        /// These fields are filled by Purchasing and read by Requisition and the tests. Each test
        /// that uses them calls Purchasing first, which overwrites whatever an earlier test left.
        /// </summary>
        private Item item;
        private int std, buyer, team, agent, type;
        private Entity seller;

        /// <summary>
        /// A buyer with open books whose purchasing work group answers for purchasing group 55 of an item taxed 25%, its agent
        /// buying from a supplier, and a PR type of that group.
        /// </summary>
        private void Purchasing(string code)
        {
            PdmData pdm = new PdmData(code);
            std = pdm.SaveStdItem(code + "-S", "PCS");
            item = ServiceCall.Make(new Item { ItemCode = code + "-I", StdItem = new StdItemManager().GetById(std) });
            // The first existing payment term is taken, so the database must already hold at least
            // one.
            int term = ServiceCall.Run(() => EntityLogic.GetPaymentTermLists()).First().PaymentTermID;
            buyer = ServiceCall.Run(() => EntityLogic.SaveOrCreateOrgEntity(new OrgEntityDTO { EntityCode = code + "-B", EntityName = "Buyer", ShortName = "B", Status = 41, PCCode = 10,
                SolutionType = 1, BAOrganization = new OrganizationDTO { PaymentTermID = term } })).Id;
            // The seller is a separate group. Its id is the SellerID on requisition lines and the
            // partner of the supplier relation.
            seller = ServiceCall.MakeGroup(code + "-SE");
            SetOfBook books = ServiceCall.Make(new SetOfBook { BookSetCode = code, BookSetName = "Books", CurrencyCode = "CNY" });
            // The books are tied to a legal entity that shares the buyer's id, and the buyer
            // entity is then made its own legal entity.
            ServiceCall.Make(new LegalEntity { Id = buyer, SetOfBook = books });
            ServiceCall.Run(() => { Entity e = new EntityManager().GetById(buyer); e.LegalEntity = e; });
            // The period runs from yesterday to tomorrow in the current year and month, so
            // documents dated today fall inside it.
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = DateTime.Today.Year, AccPeriod = DateTime.Today.Month, BeginDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1) });
            // Puts the item in purchasing group 55 and tax group 55 for the buyer. The tax
            // assignment then maps group 55 to a 25% VAT.
            ServiceCall.Run(() => ProdDataLogic.SavePurchaseData(new ItemPurchaseDataDTO { EntityID = buyer, StdItemID = std, ItemID = item.Id, PUGroupCode = 55 }));
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = buyer, StdItemID = std, ItemID = item.Id, TaxGroupCode = 55 }));
            TaxCategory vat = ServiceCall.Make(new TaxCategory { TaxCategoryCode = code + "-VAT", TaxCategoryName = "VAT", TaxRate = 0.25m });
            ServiceCall.Make(new TaxAssignment { ItemTaxGroupCode = 55, TaxCategory = vat });

            int dept = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = code + "-D", DeptName = "Buying", EntityID = buyer }));
            // A procurement work group with one agent and group code 55; plans for the item are
            // later expected to carry this team and agent.
            team = ServiceCall.Run(() => new WorkGroupLogic().SaveWorkGroup(new WorkGroupDTO { EntityID = buyer, DeptID = dept, WorkGroupCode = code + "-W", WorkGroupName = "Buyers", WorkGroupType = (int)ContactRoleTypeEnum.Procurement, Status = 41 }));
            agent = ServiceCall.Run(() => EntityLogic.SaveOrCreateContact(new ContactDTO { EntityID = buyer, ContactCode = code + "-A", ContactName = code + " agent", ContactRoleType = (int)ContactRoleTypeEnum.Procurement }).Id);
            ServiceCall.Run(() => WorkGroupLogic.AddContact(team, new List<int> { agent }));
            ServiceCall.Run(() => WorkGroupLogic.AddGroupCode(team, new List<int> { 55 }));
            // Makes the seller a supplier of the buyer, with the agent as purchase agent and CNY
            // as currency.
            ServiceCall.Run(() => BPLogic.SaveOrUpdateSupplierRelation(new SupplierBPDTO { OwnerEntityID = buyer, EntityID = buyer, PartnerEntityID = seller.Id, Status = 41,
                BASupplier = new SupplierDTO { PurchaseAgentID = agent, CurrencyCode = "CNY" } }));
            type = ServiceCall.Run(() => PrTypeLogic.SavePRType(new PRTypeDTO { PRTypeCode = code + "-T", PRTypeName = "Stock", BGID = buyer }));
        }

        /// <summary>
        /// A requisition of the buyer: 4 at 5 and 6 at 1 from the seller, exchange rate 2.
        /// </summary>
        private int Requisition(string code, string firstUrgent)
        {
            // Unlike the first test's requisition, this header has no department or employee.
            PRDTO pr = new PRDTO { PRCode = code + "-PR", isAuto = "N", EntityID = buyer, BuyerID = buyer, PurchaseEntityID = buyer, ShipToID = buyer, PRTypeID = type,
                DocumentDate = DateTime.Today, Status = (int)StatusValues.Draft };
            // As in the first test, the header is saved first to get the id that the lines need.
            pr.Id = ServiceCall.Run(() => PurchaseLogic.SavePR(pr, null));
            ZENSANIARecords<PRDetailDTO> lines = new ZENSANIARecords<PRDetailDTO>();
            lines.Created.Add(new PRDetailDTO { PRID = pr.Id, LineNum = 1, ItemID = item.Id, StdItemID = std, SellerID = seller.Id, UMCode = "PCS", RequestQty = 4, Price = 5, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = firstUrgent });
            lines.Created.Add(new PRDetailDTO { PRID = pr.Id, LineNum = 2, ItemID = item.Id, StdItemID = std, SellerID = seller.Id, UMCode = "PCS", RequestQty = 6, Price = 1, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = "N" });
            ServiceCall.Run(() => PurchaseLogic.SavePR(pr, lines));
            return pr.Id;
        }

        /// <summary>
        /// Sorting by RequestQty gives a fixed order; for an unedited requisition that is the 4
        /// line, then the 6 line.
        /// </summary>
        private static List<PurchasePlanDTO> Plans(int prId)
        {
            return ServiceCall.Run(() => PurchaseLogic.GetPurchasePlan(new PagingOptions(), new List<Filter> { Filter.Equal("PR.Id", prId) })).Items.OrderBy(p => p.RequestQty).ToList();
        }

        [Test]
        public void UrgentLineBecomesAnOrderOfItsSellerAndPlansAreTurnedIntoOrders()
        {
            Purchasing("B55U");
            // The agent added in Purchasing is the only one listed for the team.
            Assert.AreEqual(new[] { "B55U agent" }, ServiceCall.Run(() => PurchaseLogic.GetPurchaseAgents(team)).Select(p => p.ContactName).ToArray());
            Assert.IsTrue(ServiceCall.Run(() => PurchaseLogic.GetAllPurchaseAgents()).Any(p => p.Id == agent));
            Assert.AreEqual(new[] { team }, ServiceCall.Run(() => PurchaseLogic.GetWorkGroups(buyer)).Select(p => p.Id).ToArray());
            // Saves a dictionary entry of type 105 with value 55 and an en-US name. GlobalSettings
            // is refreshed after that and before AddAllPUGroups, which must then put 55 among the
            // PR type's groups.
            ServiceCall.Run(() => DictionaryLogic.SaveDictionary(new List<DictionaryDTO> { new DictionaryDTO { DictionaryTypeCode = "105", DicValue = 55, SeqNumber = 55, IsDefault = "N", Status = 41,
                Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Stock" } } } }));
            GlobalSettings.Refresh();
            ServiceCall.Run(() => PrTypeLogic.AddAllPUGroups(type));
            Assert.Contains(55, ServiceCall.Run(() => PrTypeLogic.GetPUGroups(type)));
            // The item in group 55 is offered for this PR type.
            Assert.AreEqual(item.Id, ServiceCall.Run(() => PurchaseLogic.GetItemInfoByPRType(type)).Items.Single(p => p.ItemCode == "B55U-I").Id);

            int id = Requisition("B55U", "Y");
            ServiceCall.Run(() => PurchaseLogic.UpdatePRStatus(id, StatusValues.ArgeeToPurchase));
            List<PurchasePlanDTO> plans = Plans(id);
            // Both plans get the team and agent that answer for group 55.
            Assert.AreEqual(new int?[] { team, team }, plans.Select(p => p.WorkGroupID).ToArray());
            Assert.AreEqual(new int?[] { agent, agent }, plans.Select(p => p.PurchaseAgentID).ToArray());
            // The urgent 4 line is already Complete and linked to an order; the 6 line is still
            // Open.
            Assert.AreEqual(new[] { (int)LineStatus.Complete, (int)LineStatus.Open }, plans.Select(p => p.LineStatus).ToArray());
            OrderDTO urgent = ServiceCall.Run(() => PUOrderLogic.GetPUOrderById(plans[0].OrderID.Value));
            // The urgent order is with the line's seller and refers to the PR code. Its total is 4
            // × 5 = 20, or 20 × 2 = 40 locally. Tax of 8 matches 40 − 40/1.25 at the 25% rate.
            Assert.AreEqual(new object[] { seller.Id, "B55U-PR", 20m, 40m, 8m }, new object[] { urgent.SellerID, urgent.ReferenceNo, urgent.TotalAmount, urgent.LocalTotalAmount, urgent.TotalTaxAmount });
            Assert.AreEqual(3, ServiceCall.Run(() => PUOrderLogic.GetOrderAddressByOrderId(urgent.Id)).Count);

            // CreateOrderByIds takes plan ids as strings.
            ServiceCall.Run(() => PurchaseLogic.CreateOrderByIds(new List<string> { plans[1].Id.ToString() }));
            PurchasePlanDTO turned = Plans(id)[1];
            Assert.AreEqual((int)LineStatus.Complete, turned.LineStatus);
            // The order made from that plan holds a single detail of quantity 6.
            Assert.AreEqual(new[] { 6m }, ServiceCall.Run(() => PUOrderLogic.GetPUDetailsById(turned.OrderID.Value)).Select(p => p.OrderQty).ToArray());
            // Both requisition lines now show their ordered quantity, 4 and 6.
            Assert.AreEqual(new[] { 4m, 6m }, ServiceCall.Run(() => PurchaseLogic.GetPRDetailSummary(new PagingOptions(), id, true)).Items.Select(p => p.OrderQty).ToArray());
            // Both orders are found by the PR code as ReferenceNo, and each shows the agent and
            // the fill priority name Middle.
            List<AllocationOrderSummaryDTO> orders = ServiceCall.Run(() => PUOrderLogic.GetAllocationOrderSimpleSummary(new PagingOptions(), new List<Filter> { Filter.Equal("ReferenceNo", "B55U-PR") })).Items;
            Assert.AreEqual(new[] { "B55U agent", "B55U agent" }, orders.Select(p => p.PurchaseAgentName).ToArray());
            Assert.AreEqual(new[] { "Middle", "Middle" }, orders.Select(p => p.FillPriorityCodeName).ToArray());
        }

        [Test]
        public void PlansAreEditedAndOrderedAndTheRequisitionRemoved()
        {
            Purchasing("B55P");
            int id = Requisition("B55P", "N");
            // GenPurchasePlan is called directly on the draft requisition, without the status
            // change used in the other tests.
            ServiceCall.Run(() => PurchaseLogic.GenPurchasePlan(id));
            List<PurchasePlanDTO> plans = Plans(id);
            Assert.AreEqual(new[] { 4m, 6m }, plans.Select(p => p.BaseRequestQty).ToArray());

            // One change set updates plan 0 to 3 at 7, deletes plan 1 and creates a plan of 2 at 1
            // for the same requisition line.
            ZENSANIARecords<PurchasePlanDTO> changes = new ZENSANIARecords<PurchasePlanDTO>();
            plans[0].RequestQty = 3;
            plans[0].Price = 7;
            changes.Updated.Add(plans[0]);
            changes.Deleted.Add(plans[1]);
            changes.Created.Add(new PurchasePlanDTO { PRID = id, PRDetailID = plans[1].PRDetailID, ItemID = item.Id, StdItemID = std, SellerID = seller.Id, EntityID = buyer, BuyerID = buyer,
                WorkGroupID = team, PurchaseAgentID = agent, UMCode = "PCS", RequestQty = 2, Price = 1, ExchangeRate = 2, CurrencyCode = "CNY", LineStatus = (int)LineStatus.Open });
            ServiceCall.Run(() => PurchaseLogic.SavePurchasePlan(changes));
            plans = Plans(id);
            // After re-sorting, the new plan of 2 comes first with LocalPrice 1 × 2 = 2, then the
            // edited plan of 3 with 7 × 2 = 14.
            Assert.AreEqual(new object[] { 2m, 2m, 3m, 14m }, new object[] { plans[0].RequestQty, plans[0].LocalPrice, plans[1].RequestQty, plans[1].LocalPrice });

            // Both plans are ordered together and are expected to share one OrderID, with
            // quantities 2 and 3.
            ServiceCall.Run(() => PurchaseLogic.CreateOrder(plans));
            plans = Plans(id);
            Assert.AreEqual(1, plans.Select(p => p.OrderID).Distinct().Count());
            Assert.AreEqual(new[] { 2m, 3m }, ServiceCall.Run(() => PUOrderLogic.GetPUDetailsById(plans[0].OrderID.Value)).Select(p => p.OrderQty).OrderBy(p => p).ToArray());

            // Plans are removed first, then the requisition, which is then no longer found by its
            // code.
            ServiceCall.Run(() => PurchaseLogic.RemovePurchasePlan(plans.Select(p => p.Id).ToList()));
            ServiceCall.Run(() => PurchaseLogic.RemovePR(new List<int> { id }));
            Assert.IsEmpty(ServiceCall.Run(() => PurchaseLogic.GetPRequisition(new PagingOptions(), new List<Filter> { Filter.Equal("PRCode", "B55P-PR") })).Items);
        }
    }
}
