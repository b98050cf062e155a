using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.HR;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// B55 purchase requisitions and purchase plans.
    /// </summary>
    [TestFixture]
    public class PurchaseLogicTests
    {
        [Test]
        public void RequisitionIsSavedReadAndAgreedIntoPlans()
        {
            PdmData pdm = new PdmData("B55");
            int std = pdm.SaveStdItem("B55-S", "PCS");
            Item item = ServiceCall.Make(new Item { ItemCode = "B55-I", StdItem = new StdItemManager().GetById(std) });
            int bg = pdm.Group.Id;
            int dept = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = "B55-D", DeptName = "Buying", EntityID = bg }));
            int emp = ServiceCall.Run(() => EmployeeLogic.SaveEmployee(new EmployeeDTO { EmployeeCode = "B55-E", EmployeeName = "Buyer", DeptID = dept, EntityID = bg }));
            int type = ServiceCall.Run(() => PrTypeLogic.SavePRType(new PRTypeDTO { PRTypeCode = "B55-T", PRTypeName = "Stock", BGID = bg }));
            Assert.AreEqual(type, ServiceCall.Run(() => PurchaseLogic.GetPRTypeIDByCode("B55-T", bg)));
            Assert.IsTrue(ServiceCall.Run(() => PurchaseLogic.GetPRTypes()).Items.Any(p => p.Id == type));

            PRDTO pr = new PRDTO { PRCode = "B55-PR", isAuto = "N", EntityID = bg, BuyerID = bg, PurchaseEntityID = bg, ShipToID = bg, PRDeptID = dept, PREmployeeID = emp,
                PRTypeID = type, DocumentDate = DateTime.Today, Status = (int)StatusValues.Draft };
            int id = ServiceCall.Run(() => PurchaseLogic.SavePR(pr, null));
            ZENSANIARecords<PRDetailDTO> lines = new ZENSANIARecords<PRDetailDTO>();
            lines.Created.Add(new PRDetailDTO { PRID = id, LineNum = 1, ItemID = item.Id, StdItemID = std, UMCode = "PCS", RequestQty = 4, Price = 2.5m, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = "N" });
            lines.Created.Add(new PRDetailDTO { PRID = id, LineNum = 2, ItemID = item.Id, StdItemID = std, UMCode = "PCS", RequestQty = 6, Price = 1, ExchangeRate = 2, CurrencyCode = "CNY", IsUrgent = "N" });
            pr.Id = id;
            ServiceCall.Run(() => PurchaseLogic.SavePR(pr, lines));

            Assert.AreEqual(new[] { "B55-PR" }, ServiceCall.Run(() => PurchaseLogic.GetPRequisition(new PagingOptions(), new List<Filter> { Filter.Like("PRCode", "B55-") })).Items.Select(p => p.PRCode).ToArray());
            Assert.AreEqual(type, ServiceCall.Run(() => PurchaseLogic.GetPRById(id)).PRTypeID);
            List<PRDetailDTO> details = ServiceCall.Run(() => PurchaseLogic.GetPRDetailSummary(new PagingOptions(), id, false)).Items.OrderBy(p => p.LineNum).ToList();
            Assert.AreEqual(new[] { 5m, 2m }, details.Select(p => p.LocalPrice).ToArray());

            ServiceCall.Run(() => PurchaseLogic.UpdatePRStatus(id, StatusValues.ArgeeToPurchase));
            List<PurchasePlanDTO> plans = ServiceCall.Run(() => PurchaseLogic.GetPurchasePlan(new PagingOptions(), new List<Filter> { Filter.Equal("PR.Id", id) })).Items.OrderBy(p => p.RequestQty).ToList();
            Assert.AreEqual(new[] { 4m, 6m }, plans.Select(p => p.RequestQty).ToArray());
            ZENSANIAList<PRDetailDTO> summary = ServiceCall.Run(() => PurchaseLogic.GetPRDetailSummary(new PagingOptions(), id, true));
            Assert.AreEqual(new[] { 4m, 6m }, summary.Items.OrderBy(p => p.LineNum).Select(p => p.PlanQty).ToArray());
            Assert.AreEqual("B55-I", summary.Items[0].ItemCode);

            Assert.IsFalse(ServiceCall.Run(() => PurchaseLogic.CheckPurchasePlan(plans.Select(p => p.Id).ToList())));
            ServiceCall.Run(() => PurchaseLogic.CompletePurchasePlan(new List<int> { plans[0].Id }));
            ServiceCall.Run(() => PurchaseLogic.RemovePurchasePlan(new List<int> { plans[1].Id }));
            Assert.AreEqual(new[] { (int)LineStatus.Complete }, ServiceCall.Run(() => PurchaseLogic.GetPurchasePlan(new PagingOptions(), new List<Filter> { Filter.Equal("PR.Id", id) })).Items.Select(p => p.LineStatus).ToArray());
        }
    }
}
