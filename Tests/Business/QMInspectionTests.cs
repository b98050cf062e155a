/*
 * Drives quality inspections through InspectionLogic and reads them back. Each Logic step goes
 * through ServiceCall.Run, which commits and closes the session per call, so every check reads
 * stored data rather than objects held in memory. The first test saves an inspection head by hand
 * and walks it through its statuses. The second shows that a receipt line marked as needing no
 * inspection is refused. The third builds the whole chain an inspection is generated from:
 * dictionary entries, a task with a KPI, a solution assigned to an inspection group, the item's
 * purchase data and a code rule. It then generates an inspection from a receipt line and records
 * results on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.Business.QM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// An inspection's head and its way from entered through inspecting to inspected, cancelled and back.
    /// </summary>
    [TestFixture]
    public class QMInspectionTests
    {
        /// <summary>
        /// Builds the head's references first (item, department, solution), because the head stores
        /// only their ids and the summary reads below are checked for the names behind those ids.
        /// </summary>
        [Test]
        public void InspectionIsSavedFoundAndGoesThroughItsStatuses()
        {
            PdmData data = new PdmData("B61");
            data.SaveStdItem("B61-TEE", "PCS");
            // SaveStdItem returns a standard-item id, not the item's own, so the item id is looked
            // up by code; Single fails the test if the code matches no row or several.
            int item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B61-TEE")).Items.Single().Id;
            int dept = ServiceCall.Make(new Department { DeptCode = "B61-QC", DeptName = "Quality" }).Id;
            // A null second argument saves the solution with no task records; the returned id is
            // what the head refers to.
            int solution = ServiceCall.Run(() => InspectionSolutionLogic.SaveInsSolution(new InspectionSolutionDTO { InspectionSolutionCode = "B61-SOL", InspectionSolutionName = "Tee check", BGID = data.Group.Id, Status = 41, isAuto = "N" }, null));
            ServiceCall.Run(() => InspectionLogic.SaveInspectionHead(new InspectionDTO
            {
                InspectionCode = "B61-INS", EntityID = data.Group.Id, ItemID = item, InspectionSolutionID = solution, DeptID = dept, UMCode = "PCS", InspectionQty = 5, Status = (int)StatusValues.InitialStatus
            }));
            // Both summaries are filtered by the same code, so each must hold exactly one row.
            List<Filter> byCode = new List<Filter> { Filter.Equal("InspectionCode", "B61-INS") };
            InspectionDTO read = ServiceCall.Run(() => InspectionLogic.GetInspectionSummary(PagingOptions.AllRecord, byCode)).Items.Single();
            // The full summary resolves the solution, item and department ids into their names,
            // while the quantity comes back as stored.
            Assert.AreEqual(new object[] { "Tee check", "B61-TEE", "Quality", 5m }, new object[] { read.InspectionSolutionName, read.ItemCode, read.DeptName, read.InspectionQty });
            // The simple summary is a lighter row type; its Id must match the full summary's and
            // it carries the same resolved names.
            InspectionSummaryDTO summary = ServiceCall.Run(() => InspectionLogic.GetInspectionSimpleSummary(PagingOptions.Default, byCode)).Items.Single();
            Assert.AreEqual(new object[] { read.Id, "Tee check", "Quality" }, new object[] { summary.Id, summary.InspectionSolutionName, summary.DeptName });

            // read carries the stored Id, so saving it again is expected to change the same head
            // rather than add one; GetInspectionById then shows the new comment.
            read.Comments = "first lot";
            ServiceCall.Run(() => InspectionLogic.SaveInspectionHead(read));
            // Each call of get is its own ServiceCall.Run and session, so every assertion below
            // sees what the step before it committed.
            System.Func<InspectionDTO> get = () => ServiceCall.Run(() => InspectionLogic.GetInspectionById(read.Id));
            Assert.AreEqual("first lot", get().Comments);
            // Cancel and UnCancel take id lists; uncancelling returns the head to InitialStatus,
            // the status it was saved with.
            ServiceCall.Run(() => InspectionLogic.CancelInspection(new List<int> { read.Id }));
            Assert.AreEqual((int)StatusValues.Cancel, get().Status);
            ServiceCall.Run(() => InspectionLogic.UnCancelInspection(new List<int> { read.Id }));
            Assert.AreEqual((int)StatusValues.InitialStatus, get().Status);
            // From here the order of calls matters: submit, then start, which also stamps
            // StartDate, then end, which stamps EndDate.
            ServiceCall.Run(() => InspectionLogic.SubmitInspection(read.Id));
            Assert.AreEqual((int)StatusValues.Submit, get().Status);
            ServiceCall.Run(() => InspectionLogic.StartInsepction(read.Id));
            // get is called twice here, and each call reads the head afresh in its own session.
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
            // The receipt header and line are saved straight through the session, not through a
            // Logic call.
            GR gr = ServiceCall.Make(new GR { GRCode = "B61N-GR", Entity = data.Group, DocumentDate = DateTime.Today, PostDate = DateTime.Today });
            // With NeedInspection set to N on the line, GenerateInspection must throw
            // NotNeedInspectionException.
            GRDetail line = ServiceCall.Make(new GRDetail { GR = gr, Item = item, NeedInspection = "N", UMCode = "PCS", QtyShipped = 5 });
            // The third argument is the signed-in user's id.
            Assert.Throws<NotNeedInspectionException>(() => ServiceCall.Run(() => InspectionLogic.GenerateInspection(line.Id, item.Id, ServiceCall.SignIn().Id)));
        }

        [Test]
        public void ReceiptLineIsInspectedByTheSolutionsOfItsInspectionGroup()
        {
            SignedIn.User();
            // DicValue 61 under type 108 is the value later used as InspectionGroupCode, both in
            // the solution assignment and in the item's purchase data. The two entries marked
            // IsDefault Y carry DicValue 1 and 2, the InspectionType and InspectionMethod the
            // generated inspection is checked for.
            DictionaryLogic.SaveDictionary(new List<DictionaryDTO>
            {
                new DictionaryDTO { DictionaryTypeCode = "108", DicValue = 61, IsDefault = "N", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Tees" } } },
                new DictionaryDTO { DictionaryTypeCode = "109", DicValue = 1, IsDefault = "Y", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Receipt" } } },
                new DictionaryDTO { DictionaryTypeCode = "110", DicValue = 2, IsDefault = "Y", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Full" } } }
            });
            // Settings are initialised and refreshed after the dictionary save, so whatever
            // GlobalSettings loads is read with these entries already stored.
            GlobalSettings.Initialize(new GlobalSettingsService());
            GlobalSettings.Refresh();
            PdmData data = new PdmData("B61G");
            int std = data.SaveStdItem("B61G-TEE", "PCS");
            Item item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B61G-TEE")).Items.Single();
            // The chain runs task, then KPI on that task, then solution with the task as its one
            // detail, then a KPI target on that detail; the generated inspection is checked for
            // that task and KPI in its own rows.
            int task = ServiceCall.Run(() => new StdTaskLogic().SaveStdTask(new StdTaskDTO { TaskCode = "B61G-SEAM", TaskName = "Seams", Status = 41 }));
            int kpi = ServiceCall.Run(() => new KPILogic().SaveKPI(new KPIDTO { KPICode = "B61G-BREAKS", KPIName = "Breaks", StdTaskID = task }));
            ZENSANIARecords<InspectionSolutionDetailDTO> tasks = new ZENSANIARecords<InspectionSolutionDetailDTO>();
            tasks.Created.Add(new InspectionSolutionDetailDTO { StdTaskID = task, SortNo = 1 });
            int solution = ServiceCall.Run(() => InspectionSolutionLogic.SaveInsSolution(new InspectionSolutionDTO { InspectionSolutionCode = "B61G-SOL", InspectionSolutionName = "Seam check", BGID = data.Group.Id, Status = 41, isAuto = "N" }, tasks));
            // The solution's single detail row id is needed to tie the KPI target to that task.
            int solutionTask = ServiceCall.Run(() => InspectionSolutionLogic.GetInsSolutionDetailsById(solution, PagingOptions.AllRecord)).Items.Single().Id;
            // TargetValue is a string; the generated KPI row must carry the same 0 as its target.
            ServiceCall.Run(() => InspectionSolutionLogic.SaveInsSKPISummary(new List<InspectionSolutionKPIDTO> { new InspectionSolutionKPIDTO { InspectionSolutionID = solution, InspectionSolutionDetailID = solutionTask, KPIID = kpi, TargetValue = "0" } }));
            ZENSANIARecords<InspectionGroupAssignDTO> assign = new ZENSANIARecords<InspectionGroupAssignDTO>();
            // The solution is assigned to group 61, and the item's purchase data gets the same
            // group. That shared code is what connects this item to the solution when the
            // inspection is generated.
            assign.Created.Add(new InspectionGroupAssignDTO { InspectionSolutionID = solution, InspectionGroupCode = 61 });
            ServiceCall.Run(() => InspectionGroupAssignLogic.SaveInsGAssign(assign));
            ServiceCall.Run(() => ProdDataLogic.SavePurchaseData(new ItemPurchaseDataDTO { EntityID = data.Group.Id, StdItemID = std, ItemID = item.Id, InspectionGroupCode = 61 }));
            // The rule for QM_Inspection under this group joins segment 1's value QI and segment
            // 2's three-wide sequence starting at 1 with an empty separator, which gives the
            // expected first code QI001.
            FlexCode code = ServiceCall.Make(new FlexCode { DocTypeName = "QM_Inspection", FieldName = "InspectionCode", Separator = "", IsAutomation = "Y", Entity = data.Group });
            ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 1, ValueSource = 10, SegmentValue = "QI" });
            FlexCodeSegment counter = ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 2, ValueSource = 40, SegmentWidth = 3 });
            ServiceCall.Make(new FlexCodeSequence { FlexCodeSegment = counter, StartValue = 1, Increments = 1 });
            GR gr = ServiceCall.Make(new GR { GRCode = "B61G-GR", Entity = data.Group, DocumentDate = DateTime.Today, PostDate = DateTime.Today });
            // NeedInspection Y, lot L7 and 8 shipped are the values the generated head is checked
            // against below.
            GRDetail line = ServiceCall.Make(new GRDetail { GR = gr, Item = item, NeedInspection = "Y", UMCode = "PCS", LotNo = "L7", QtyShipped = 8 });

            // GenerateInspection returns the codes it created; with one assigned solution a single
            // code is expected.
            Assert.AreEqual(new[] { "QI001" }, ServiceCall.Run(() => InspectionLogic.GenerateInspection(line.Id, item.Id, ServiceCall.SignIn().Id)).ToArray());
            InspectionDTO inspection = ServiceCall.Run(() => InspectionLogic.GetInspectionSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionCode", "QI001") })).Items.Single();
            // RelatedDocCode is the receipt's code, and the quantity comes from the line's
            // QtyShipped of 8.
            Assert.AreEqual(new object[] { "B61G-GR", 8m, "L7", 1, 2, (int)StatusValues.InitialStatus }, new object[] { inspection.RelatedDocCode, inspection.InspectionQty, inspection.LotNo, inspection.InspectionType, inspection.InspectionMethod, inspection.Status });
            // Detail and KPI rows are filtered by the inspection's id through the Inspection.Id
            // path.
            List<Filter> ofInspection = new List<Filter> { Filter.Equal("Inspection.Id", inspection.Id) };
            InspectionDetailDTO detail = ServiceCall.Run(() => InspectionLogic.GetInspectionDetailSummary(PagingOptions.Default, ofInspection)).Items.Single();
            InspectionKPIDTO measured = ServiceCall.Run(() => InspectionLogic.GetInspectionKPISummary(new PagingOptions { PageSize = 0 }, ofInspection)).Items.Single();
            // Task and KPI names come through by id, and the target carries the solution's 0.
            Assert.AreEqual(new object[] { "Seams", "Breaks", "0" }, new object[] { detail.TaskName, measured.KPIName, measured.TargetValue });

            // Results are written back as Updated records on the DTOs just read, so they keep
            // their ids.
            detail.Comments = "two seams open";
            measured.ActualValue = "2";
            ZENSANIARecords<InspectionDetailDTO> details = new ZENSANIARecords<InspectionDetailDTO>();
            details.Updated.Add(detail);
            ServiceCall.Run(() => InspectionLogic.SaveInpectionDetail(details));
            ZENSANIARecords<InspectionKPIDTO> kpis = new ZENSANIARecords<InspectionKPIDTO>();
            kpis.Updated.Add(measured);
            ServiceCall.Run(() => InspectionLogic.SaveInpectionKPI(kpis));
            // Read back with other paging options than before, the comment and actual value must
            // be the stored ones.
            Assert.AreEqual("two seams open", ServiceCall.Run(() => InspectionLogic.GetInspectionDetailSummary(new PagingOptions { PageSize = 0 }, ofInspection)).Items.Single().Comments);
            Assert.AreEqual("2", ServiceCall.Run(() => InspectionLogic.GetInspectionKPISummary(PagingOptions.Default, ofInspection)).Items.Single().ActualValue);
        }
    }
}
