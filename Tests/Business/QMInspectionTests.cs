using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.QM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// B61: an inspection's head and its way from entered through inspecting to inspected, cancelled and back.
    /// </summary>
    [TestFixture]
    public class QMInspectionTests
    {
        [Test]
        public void InspectionIsSavedFoundAndGoesThroughItsStatuses()
        {
            PdmData data = new PdmData("B61");
            data.SaveStdItem("B61-TEE", "PCS");
            int item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B61-TEE")).Items.Single().Id;
            int dept = ServiceCall.Make(new Department { DeptCode = "B61-QC", DeptName = "Quality" }).Id;
            int solution = ServiceCall.Run(() => InspectionSolutionLogic.SaveInsSolution(new InspectionSolutionDTO { InspectionSolutionCode = "B61-SOL", InspectionSolutionName = "Tee check", BGID = data.Group.Id, Status = 41, isAuto = "N" }, null));
            ServiceCall.Run(() => InspectionLogic.SaveInspectionHead(new InspectionDTO
            {
                InspectionCode = "B61-INS", EntityID = data.Group.Id, ItemID = item, InspectionSolutionID = solution, DeptID = dept, UMCode = "PCS", InspectionQty = 5, Status = (int)StatusValues.InitialStatus
            }));
            List<Filter> byCode = new List<Filter> { Filter.Equal("InspectionCode", "B61-INS") };
            InspectionDTO read = ServiceCall.Run(() => InspectionLogic.GetInspectionSummary(PagingOptions.AllRecord, byCode)).Items.Single();
            Assert.AreEqual(new object[] { "Tee check", "B61-TEE", "Quality", 5m }, new object[] { read.InspectionSolutionName, read.ItemCode, read.DeptName, read.InspectionQty });
            InspectionSummaryDTO summary = ServiceCall.Run(() => InspectionLogic.GetInspectionSimpleSummary(PagingOptions.Default, byCode)).Items.Single();
            Assert.AreEqual(new object[] { read.Id, "Tee check", "Quality" }, new object[] { summary.Id, summary.InspectionSolutionName, summary.DeptName });

            read.Comments = "first lot";
            ServiceCall.Run(() => InspectionLogic.SaveInspectionHead(read));
            System.Func<InspectionDTO> get = () => ServiceCall.Run(() => InspectionLogic.GetInspectionById(read.Id));
            Assert.AreEqual("first lot", get().Comments);
            ServiceCall.Run(() => InspectionLogic.CancelInspection(new List<int> { read.Id }));
            Assert.AreEqual((int)StatusValues.Cancel, get().Status);
            ServiceCall.Run(() => InspectionLogic.UnCancelInspection(new List<int> { read.Id }));
            Assert.AreEqual((int)StatusValues.InitialStatus, get().Status);
            ServiceCall.Run(() => InspectionLogic.SubmitInspection(read.Id));
            Assert.AreEqual((int)StatusValues.Submit, get().Status);
            ServiceCall.Run(() => InspectionLogic.StartInsepction(read.Id));
            Assert.AreEqual(new object[] { (int)StatusValues.Inspecting, true }, new object[] { get().Status, get().StartDate.HasValue });
            ServiceCall.Run(() => InspectionLogic.EndInsepction(read.Id));
            Assert.AreEqual(new object[] { (int)StatusValues.Inspected, true }, new object[] { get().Status, get().EndDate.HasValue });
        }

        [Test]
        public void ReceiptLineThatNeedsNoInspectionGetsNone()
        {
            PdmData data = new PdmData("B61N");
            data.SaveStdItem("B61N-TEE", "PCS");
            Item item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B61N-TEE")).Items.Single();
            GR gr = ServiceCall.Make(new GR { GRCode = "B61N-GR", Entity = data.Group, DocumentDate = DateTime.Today, PostDate = DateTime.Today });
            GRDetail line = ServiceCall.Make(new GRDetail { GR = gr, Item = item, NeedInspection = "N", UMCode = "PCS", QtyShipped = 5 });
            Assert.Throws<NotNeedInspectionException>(() => ServiceCall.Run(() => InspectionLogic.GenerateInspection(line.Id, item.Id, ServiceCall.SignIn().Id)));
        }
    }
}
