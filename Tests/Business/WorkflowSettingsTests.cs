/*
 * Covers three workflow settings services through ServiceCall: message type names chosen by the
 * thread's UI culture, template versions that grow with each save per entity and message type, and
 * instance details saved, updated and read by instance id. A private helper saves templates as the
 * signed-in user, so the creator checks compare against that user's id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.Business.BA.WF;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Message type names, the versions of workflow templates per entity and message type, and the details of
    /// workflow instances.
    /// </summary>
    [TestFixture]
    public class WorkflowSettingsTests
    {
        [Test]
        public void MessageTypeIsNamedInTheCurrentLanguage()
        {
            BizMsgMainType main = ServiceCall.Make(new BizMsgMainType { BizMsgMainTypeName = "B41" });
            ServiceCall.Make(new BizMsgType { MsgTypeCode = 4101, LanguageCode = "en-US", MsgTypeName = "Requisition approval", BizMsgMainType = main });
            ServiceCall.Make(new BizMsgType { MsgTypeCode = 4101, LanguageCode = "zh-CN", MsgTypeName = "申购审批", BizMsgMainType = main });
            // The current UI culture is kept and restored in finally, so a failed assertion cannot
            // leave the changed culture behind for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                // Both names share code 4101, and the row whose language code matches the UI
                // culture is chosen; an unknown code gives null.
                Assert.AreEqual("申购审批", ServiceCall.Run(() => BizMsgTypeLogic.GetMsgTypeName(4101)));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.AreEqual("Requisition approval", ServiceCall.Run(() => BizMsgTypeLogic.GetMsgTypeName(4101)));
                Assert.IsNull(ServiceCall.Run(() => BizMsgTypeLogic.GetMsgTypeName(4199)));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        private static void SaveTemplate(int entityId, int msgTypeCode, string content)
        {
            // Signs in to get the id stamped as both creator and updater.
            int user = ServiceCall.SignIn().Id;
            ServiceCall.Run(() => WFTemplateLogic.SaveWFTemplate(new WFTemplateDTO { EntityID = entityId, MsgTypeCode = msgTypeCode, TemplateName = "approve", TemplateContent = content, Status = 41, CreatedUserID = user, UpdatedUserID = user, CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now }));
        }

        [Test]
        public void EachSaveOfATemplateIsItsNextVersionAndInstancesKeepTheirTemplate()
        {
            // Two saves for entity 4100 and type 1 give versions 1 and 2, while the save for type
            // 2 starts its own version 1.
            SaveTemplate(4100, 1, "v1");
            SaveTemplate(4100, 1, "v2");
            SaveTemplate(4100, 2, "other v1");

            WFTemplateDTO latest = ServiceCall.Run(() => WFTemplateLogic.GetLastestWFTemplate(4100, 1));
            Assert.AreEqual(new object[] { 2, "v2", ServiceCall.SignIn().Id }, new object[] { latest.TemplateVersion, latest.TemplateContent, latest.CreatedUserID });
            Assert.AreEqual(new[] { 1, 2 }, ServiceCall.Run(() => WFTemplateLogic.GetAllWFTemplate(4100, 1)).Select(p => p.TemplateVersion).OrderBy(p => p).ToArray());
            // The overload taking only the entity returns the latest template of each message
            // type, so v1 is left out.
            Assert.AreEqual(new[] { "other v1", "v2" }, ServiceCall.Run(() => WFTemplateLogic.GetLastestWFTemplate(4100)).Select(p => p.TemplateContent).OrderBy(p => p).ToArray());
            Assert.AreEqual("v2", ServiceCall.Run(() => WFTemplateLogic.GetWFTemplateById(latest.Id)).TemplateContent);
            // For an entity with no templates, the lookup by entity and type gives null while the
            // list overload gives an empty list.
            Assert.IsNull(ServiceCall.Run(() => WFTemplateLogic.GetLastestWFTemplate(4199, 1)));
            Assert.AreEqual(0, ServiceCall.Run(() => WFTemplateLogic.GetLastestWFTemplate(4199)).Count);

            Guid instanceId = Guid.NewGuid();
            // The detail is stored under a fresh Guid and read back by that id, keeping the
            // template id it was given.
            ServiceCall.Run(() => WFInstanceDetailLogic.SaveOrUpdate(new WFInstanceDetailDTO { InstanceId = instanceId, MsgTypeCode = 1, DocTypeCode = 203, DocumentID = 9, DocumentCode = "PR-9", RequesterID = 5, Status = 10, WFTemplateID = latest.Id }));
            WFInstanceDetailDTO detail = ServiceCall.Run(() => WFInstanceDetailLogic.GetWFInstanceDetailDTO(instanceId));
            Assert.AreEqual(new object[] { "PR-9", latest.Id, 10 }, new object[] { detail.DocumentCode, detail.WFTemplateID, detail.Status });
            detail.Status = 20;
            // Saving the read detail again updates the stored record: a later read by the same id
            // returns Status 20.
            ServiceCall.Run(() => WFInstanceDetailLogic.SaveOrUpdate(detail));
            Assert.AreEqual(20, ServiceCall.Run(() => WFInstanceDetailLogic.GetWFInstanceDetailDTO(instanceId)).Status);
            // An unknown instance id gives null.
            Assert.IsNull(ServiceCall.Run(() => WFInstanceDetailLogic.GetWFInstanceDetailDTO(Guid.NewGuid())));
        }
    }
}
