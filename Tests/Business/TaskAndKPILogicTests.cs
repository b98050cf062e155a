/*
 * Checks StdTaskLogic and KPILogic through instances called directly, with a signed-in user before
 * each test. Once per fixture it saves two en-US dictionary entries, values 81 and 82 under types
 * 155 and 156, then initialises and refreshes the global settings. A KPI of type 81 with value
 * option 82 then reads back as Quality and Percent. After each batch of writes the NHibernate
 * session is closed, so the reads that follow cannot be answered from that session's cache.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Standard tasks and the KPIs measured on them, named by the KPI and value type dictionaries.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class TaskAndKPILogicTests
    {
        [OneTimeSetUp]
        public void NameTheTypes()
        {
            // Signs in before the dictionary save, which runs outside ServiceCall.Run.
            SignedIn.User();
            DictionaryLogic.SaveDictionary(new List<DictionaryDTO>
            {
                new DictionaryDTO { DictionaryTypeCode = "155", DicValue = 81, IsDefault = "N", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Quality" } } },
                new DictionaryDTO { DictionaryTypeCode = "156", DicValue = 82, IsDefault = "N", Status = 41, Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = "Percent" } } }
            });
            GlobalSettings.Initialize(new GlobalSettingsService());
            GlobalSettings.Refresh();
        }

        [SetUp]
        public void SignIn()
        {
            // Signs in again before each test, so every save in it has a current user to stamp.
            SignedIn.User();
        }

        [Test]
        public void TaskIsSavedFoundChangedAndRemoved()
        {
            StdTaskLogic logic = new StdTaskLogic();
            int sewing = logic.SaveStdTask(new StdTaskDTO { TaskCode = "B15-SEW", TaskName = "Sewing", TaskType = 3, IsBottom = "N", Status = 41 });
            // Hemming is the child of sewing through ParentTaskID; the read by id reports the
            // parent's name.
            int hemming = logic.SaveStdTask(new StdTaskDTO { TaskCode = "B15-HEM", TaskName = "Hemming", TaskType = 3, ParentTaskID = sewing, IsBottom = "Y", Status = 41 });
            NHibernateSessionManager.Instance.Session.Close();

            Assert.AreEqual("Sewing", logic.GetStdTaskById(hemming).ParentName);
            Assert.AreEqual(hemming, StdTaskLogic.GetStdTaskByCode("B15-HEM").Id);
            // A code that matches nothing gives null, not an exception.
            Assert.IsNull(StdTaskLogic.GetStdTaskByCode("B15-NONE"));
            // The codes are narrowed to B15 and sorted, so other type-3 tasks and the returned
            // order do not affect the check.
            Assert.AreEqual(new[] { "B15-HEM", "B15-SEW" }, logic.GetStdTaskByType(3).Select(p => p.TaskCode).Where(p => p.StartsWith("B15")).OrderBy(p => p).ToArray());
            // With a page size of 1, the page holds one of the two matching tasks while
            // TotalRecordCount still counts both.
            ZENSANIAList<StdTaskDTO> page = logic.GetStdTaskSummary(new PagingOptions { PageSize = 1 }, new List<Filter> { Filter.Like("TaskCode", "B15-") });
            Assert.AreEqual(new[] { 2, 1 }, new[] { page.TotalRecordCount, page.Items.Count });
            // A null filter list with AllRecord is accepted and lists every task.
            Assert.IsTrue(logic.GetStdTaskSummary(PagingOptions.AllRecord, null).Items.Any(p => p.TaskCode == "B15-SEW"));

            StdTaskDTO sew = logic.GetStdTaskById(sewing);
            sew.TaskName = "Stitching";
            logic.SaveStdTask(sew);
            logic.RemoveStdTask(new List<int> { hemming });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("Stitching", StdTaskLogic.GetStdTaskByCode("B15-SEW").TaskName);
            Assert.IsNull(StdTaskLogic.GetStdTaskByCode("B15-HEM"));
        }

        [Test]
        public void KPIIsSavedWithItsTypeNamesChangedAndRemoved()
        {
            // The KPI hangs off a task saved in this test, and that task's name comes back as
            // TaskName.
            int task = new StdTaskLogic().SaveStdTask(new StdTaskDTO { TaskCode = "B18-CUT", TaskName = "Cutting", Status = 41 });
            KPILogic logic = new KPILogic();
            int kpi = logic.SaveKPI(new KPIDTO { KPICode = "B18-DEFECTS", KPIName = "Defects", KPIType = 81, KPIValueOption = 82, StdTaskID = task, Formula = "bad/all" });
            NHibernateSessionManager.Instance.Session.Close();

            KPIDTO read = logic.GetKPIById(kpi);
            Assert.AreEqual(new object[] { "Quality", "Percent", "Cutting" }, new object[] { read.KPITypeName, read.ValueTypeName, read.TaskName });
            // This KPI is expected to be the only one of type 81, and after its removal none is
            // left.
            Assert.AreEqual(new[] { "B18-DEFECTS" }, logic.GetKPIByType(81).Select(p => p.KPICode).ToArray());
            Assert.AreEqual(1, logic.GetKPISummary(PagingOptions.Default, new List<Filter> { Filter.Equal("KPICode", "B18-DEFECTS") }).TotalRecordCount);
            Assert.IsTrue(logic.GetKPISummary(PagingOptions.AllRecord, null).Items.Any(p => p.Id == kpi));

            read.KPIName = "Defect rate";
            logic.SaveKPI(read);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("Defect rate", logic.GetKPIById(kpi).KPIName);

            logic.RemoveKPI(new List<int> { kpi });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsEmpty(logic.GetKPIByType(81));
        }
    }
}
