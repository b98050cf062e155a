/*
 * Tests inspection solutions against the database. MakeGroupTaskAndKPI runs once per fixture and
 * saves a type 108 dictionary entry with value 62 in two languages. It then initializes
 * GlobalSettings and creates the group, standard task and KPI whose ids the tests share through
 * fields. NewSolution saves a solution with one detail on that task. Each test reads, changes and
 * removes data through InspectionSolutionLogic or InspectionGroupAssignLogic, closing the session
 * after writes so the following read does not reuse cached objects. The last test attaches a
 * numbering rule to the group and checks the code given to a solution saved without one.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.Business.QM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Inspection solutions with their details and KPIs, and the inspection groups they are assigned to.
    /// </summary>
    [TestFixture]
    public class QMInspectionSolutionTests
    {
        /// <summary>
        /// These ids are set once in MakeGroupTaskAndKPI and read by every test.
        /// </summary>
        private int group;
        private int task;
        private int kpi;

        [OneTimeSetUp]
        public void MakeGroupTaskAndKPI()
        {
            SignedIn.User();
            DictionaryLogic.SaveDictionary(new List<DictionaryDTO>
            {
                new DictionaryDTO { DictionaryTypeCode = "108", DicValue = 62, IsDefault = "N", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Fabric" }, new DictionaryLnDTO { LanguageCode = "zh-CN", DicName = "面料" } } }
            });
            // GlobalSettings is given its service before Refresh, which then loads the dictionary
            // entry saved just above.
            GlobalSettings.Initialize(new GlobalSettingsService());
            GlobalSettings.Refresh();
            group = ServiceCall.MakeGroup("B62-BG").Id;
            task = new StdTaskLogic().SaveStdTask(new StdTaskDTO { TaskCode = "B62-MEASURE", TaskName = "Measure", Status = 41 });
            kpi = new KPILogic().SaveKPI(new KPIDTO { KPICode = "B62-WIDTH", KPIName = "Width", StdTaskID = task });
            // The session is closed so the tests do not start with objects left over from setup.
            NHibernateSessionManager.Instance.Session.Close();
        }

        [SetUp]
        public void SignIn()
        {
            // Sign-in is repeated before each test, separately from the one in the one-time setup.
            SignedIn.User();
        }

        /// <summary>
        /// Saves a solution under the shared group with an explicit code (isAuto "N") and one
        /// detail on the setup task with SortNo 1, then closes the session so callers read from
        /// storage.
        /// </summary>
        private int NewSolution(string code)
        {
            ZENSANIARecords<InspectionSolutionDetailDTO> details = new ZENSANIARecords<InspectionSolutionDetailDTO>();
            details.Created.Add(new InspectionSolutionDetailDTO { StdTaskID = task, SortNo = 1 });
            int id = InspectionSolutionLogic.SaveInsSolution(new InspectionSolutionDTO { InspectionSolutionCode = code, InspectionSolutionName = code, BGID = group, Status = 41, isAuto = "N" }, details);
            NHibernateSessionManager.Instance.Session.Close();
            return id;
        }

        [Test]
        public void SolutionIsSavedWithDetailsAndKPIsFoundChangedAndRemoved()
        {
            int id = NewSolution("B62-FABRIC");
            InspectionSolutionDTO read = InspectionSolutionLogic.GetInsSolutionById(id);
            Assert.AreEqual(new object[] { "B62-FABRIC", group }, new object[] { read.InspectionSolutionCode, read.BGID });
            Assert.AreEqual(new[] { id }, InspectionSolutionLogic.GetInsSolutionSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionSolutionCode", "B62-FABRIC") }).Items.Select(p => p.Id).ToArray());
            // The single detail shows the name of the setup task, Measure.
            InspectionSolutionDetailDTO detail = InspectionSolutionLogic.GetInsSolutionDetailsById(id, PagingOptions.AllRecord).Items.Single();
            Assert.AreEqual("Measure", detail.TaskName);

            // The same solution, detail and KPI are saved twice, first with 150 and then with 160.
            // One row holding 160 is expected, so the second save replaces the first rather than
            // adding a row.
            InspectionSolutionLogic.SaveInsSKPISummary(new List<InspectionSolutionKPIDTO> { new InspectionSolutionKPIDTO { InspectionSolutionID = id, InspectionSolutionDetailID = detail.Id, KPIID = kpi, SortNo = 1, TargetValue = "150" } });
            NHibernateSessionManager.Instance.Session.Close();
            InspectionSolutionLogic.SaveInsSKPISummary(new List<InspectionSolutionKPIDTO> { new InspectionSolutionKPIDTO { InspectionSolutionID = id, InspectionSolutionDetailID = detail.Id, KPIID = kpi, SortNo = 1, TargetValue = "160" } });
            NHibernateSessionManager.Instance.Session.Close();
            InspectionSolutionKPIDTO target = InspectionSolutionLogic.GetInsSolutionKPIById(id, PagingOptions.AllRecord).Items.Single();
            Assert.AreEqual(new object[] { "160", "Width" }, new object[] { target.TargetValue, target.KPIName });
            Assert.AreEqual(1, InspectionSolutionLogic.GetInsSKPISummary(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionSolutionID", id) }).TotalRecordCount);
            InspectionSolutionLogic.Deleted(new List<InspectionSolutionKPIDTO> { target });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(0, InspectionSolutionLogic.GetInsSolutionKPIById(id, PagingOptions.AllRecord).TotalRecordCount);

            // The rename and the deletion of the only detail go through a single SaveInsSolution
            // call.
            read.InspectionSolutionName = "Fabric check";
            ZENSANIARecords<InspectionSolutionDetailDTO> details = new ZENSANIARecords<InspectionSolutionDetailDTO>();
            details.Deleted.Add(detail);
            InspectionSolutionLogic.SaveInsSolution(read, details);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("Fabric check", InspectionSolutionLogic.GetInsSolutionById(id).InspectionSolutionName);
            Assert.AreEqual(0, InspectionSolutionLogic.GetInsSolutionDetailsById(id, PagingOptions.AllRecord).TotalRecordCount);

            // DeleteInsSolution takes solution ids rather than DTOs.
            InspectionSolutionLogic.DeleteInsSolution(new List<int> { id });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(0, InspectionSolutionLogic.GetInsSolutionSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("Id", id) }).TotalRecordCount);
        }

        [Test]
        public void GroupIsAssignedFoundAndUnassigned()
        {
            int id = NewSolution("B63-LINING");
            ZENSANIARecords<InspectionGroupAssignDTO> records = new ZENSANIARecords<InspectionGroupAssignDTO>();
            // Group code 62 is the value of the dictionary entry saved in setup.
            records.Created.Add(new InspectionGroupAssignDTO { InspectionSolutionID = id, InspectionGroupCode = 62, Comments = "all fabric" });
            InspectionGroupAssignLogic.SaveInsGAssign(records);
            NHibernateSessionManager.Instance.Session.Close();
            InspectionGroupAssignDTO assign = InspectionGroupAssignLogic.GetInsGAssign(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionSolution.Id", id) }).Items.Single();
            Assert.AreEqual(new object[] { 62, "all fabric" }, new object[] { assign.InspectionGroupCode, assign.Comments });
            // The assignment must come back with a non-empty group name.
            Assert.IsNotEmpty(assign.InspectionGroupName);
            assign.Comments = "woven fabric";
            records = new ZENSANIARecords<InspectionGroupAssignDTO>();
            records.Updated.Add(assign);
            InspectionGroupAssignLogic.SaveInsGAssign(records);
            // The update is committed explicitly before the session is closed.
            NHibernateSessionManager.Instance.Session.CommitChanges();
            NHibernateSessionManager.Instance.Session.Close();
            assign = InspectionGroupAssignLogic.GetInsGAssign(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionSolution.Id", id) }).Items.Single();
            Assert.AreEqual("woven fabric", assign.Comments);

            records = new ZENSANIARecords<InspectionGroupAssignDTO>();
            records.Deleted.Add(assign);
            InspectionGroupAssignLogic.SaveInsGAssign(records);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(0, InspectionGroupAssignLogic.GetInsGAssign(PagingOptions.Default, new List<Filter> { Filter.Equal("InspectionSolution.Id", id) }).TotalRecordCount);
        }

        [Test]
        public void NewSolutionIsNumberedByItsGroupsCodeRule()
        {
            // A numbering rule for the InspectionSolutionCode field of QM_InspectionSolution,
            // bound to the shared group, with automation on and an empty separator.
            FlexCode code = ServiceCall.Make(new FlexCode { DocTypeName = "QM_InspectionSolution", FieldName = "InspectionSolutionCode", Separator = "", IsAutomation = "Y", Entity = new EntityManager().GetById(group) });
            // Segment 1 carries the value IS. Segment 2 has width 2 and a sequence that starts at
            // 1 and steps by 1.
            ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 1, ValueSource = 10, SegmentValue = "IS" });
            FlexCodeSegment counter = ServiceCall.Make(new FlexCodeSegment { FlexCode = code, SegmentNo = 2, ValueSource = 40, SegmentWidth = 2 });
            ServiceCall.Make(new FlexCodeSequence { FlexCodeSegment = counter, StartValue = 1, Increments = 1 });
            // isAuto "Y" with no code and no details leaves the code to the rule.
            int id = ServiceCall.Run(() => InspectionSolutionLogic.SaveInsSolution(new InspectionSolutionDTO { InspectionSolutionName = "Auto", BGID = group, Status = 41, isAuto = "Y" }, null));
            // IS followed by the counter 1 padded to width 2 gives IS01. This holds only if this
            // sequence has not been used before in the database.
            Assert.AreEqual("IS01", ServiceCall.Run(() => InspectionSolutionLogic.GetInsSolutionById(id)).InspectionSolutionCode);
        }
    }
}
