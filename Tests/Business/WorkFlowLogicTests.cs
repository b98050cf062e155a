/*
 * Drives approval workflows end to end through ServiceCall. A one-time setup signs in the
 * approver, creates a requester and a message type, and saves a template for a fixed entity and
 * message type whose approve state names the approver. Submit stores an open announcement and
 * starts an instance for it. The tests then approve or reject that instance and read back the
 * document's status, privileges and history. Further templates under MsgTypeCode plus 1, 2 or 3
 * change how approvers are found or add a second approve state, and each test uses its own
 * document codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.Business.BA.WF;
using TELRAVIK.ZENSANIA.Business.QM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using TELRAVIK.ZENSANIA.Tests.Workflow;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// An announcement sent to approval by the template stored for its entity and message type, approved or
    /// rejected by the user the template names; messages, history, instance status and the announcement's status.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class WorkFlowLogicTests
    {
        /// <summary>
        /// EntityId and MsgTypeCode key the setup template; the other tests add 1, 2 or 3 to the
        /// code so that each variant template sits under its own key.
        /// </summary>
        private const int EntityId = 1504, MsgTypeCode = 15;
        /// <summary>
        /// Set once in setup and read across the tests: the signed-in user approves and the created
        /// user requests.
        /// </summary>
        private int _approverId, _requesterId;

        [OneTimeSetUp]
        public void SaveTemplate()
        {
            // The approver is whoever SignIn returns; the history titles below expect this user's
            // name.
            _approverId = ServiceCall.SignIn().Id;
            _requesterId = ServiceCall.Make(new User { UserName = "A4-requester" }).Id;
            // The en-US name Notice is how history titles begin, as in Notice:A4-1, which is why
            // the fixture's UI culture is en-US.
            ServiceCall.Make(new BizMsgType { MsgTypeCode = MsgTypeCode, LanguageCode = "en-US", MsgTypeName = "Notice", BizMsgMainType = ServiceCall.Make(new BizMsgMainType { BizMsgMainTypeName = "A4" }) });
            // The shared template content names SpecificUserId="101"; replacing that text puts the
            // approver's id into the approve state.
            ServiceCall.Run(() => WFTemplateLogic.SaveWFTemplate(new WFTemplateDTO { EntityID = EntityId, MsgTypeCode = MsgTypeCode, TemplateName = "A4", Status = 41, CreatedUserID = _approverId, UpdatedUserID = _approverId, CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now,
                TemplateContent = ApproveWorkflowTests.Content.Replace("SpecificUserId=\"101\"", "SpecificUserId=\"" + _approverId + "\"") }));
        }

        /// <summary>
        /// msgTypeCode defaults to the setup template's code, and the same value goes into both the
        /// detail and the instance call, so the template that is found matches the messages that
        /// are written.
        /// </summary>
        private WFInstanceDetailDTO Submit(string code, int msgTypeCode = MsgTypeCode)
        {
            // The announcement starts as Opened; once an instance is created for it, the tests
            // expect it to be Committed.
            BizMsgDTO announcement = ServiceCall.Run(() => AnnouncementLogic.SaveOrCreate(new BizMsgDTO { BizMsgMainTypeID = 3, BeginDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7), DocumentCode = code, Status = (int)StatusValues.Opened,
                Langs = new List<BizMsgLangDTO> { new BizMsgLangDTO { LanguageCode = "en-US", BizMsgTitle = code } } }));
            WFInstanceDetailDTO detail = new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.Announcement, DocumentID = announcement.Id, DocumentCode = code, MsgTypeCode = msgTypeCode, RequesterID = _requesterId };
            // The detail object itself is passed in; the tests later read InstanceId from this
            // same object.
            ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, msgTypeCode, detail));
            return detail;
        }

        /// <summary>
        /// Reads the announcement's stored Status through AnnouncementLogic, so each check sees
        /// what the workflow wrote to the document.
        /// </summary>
        private static int Status(WFInstanceDetailDTO detail)
        {
            return ServiceCall.Run(() => AnnouncementLogic.GetBizMsgById(detail.DocumentID)).Status;
        }

        [Test]
        public void SubmittedAnnouncementIsApprovedByItsApproverToTheEnd()
        {
            WFInstanceDetailDTO detail = Submit("A4-1");
            // Just after submission the instance is in process, the announcement is Committed, and
            // only the approver holds the privilege.
            Assert.AreEqual(WFInstanceStatusType.InProcess, ServiceCall.Run(() => WorkFlowLogic.GetInstanceStatus(detail.InstanceId)));
            Assert.AreEqual((int)StatusValues.Committed, Status(detail));
            Assert.IsTrue(ServiceCall.Run(() => WorkFlowLogic.HasPriviledge(detail.InstanceId, _approverId)));
            // The requester is checked through the overload keyed by document type, document id
            // and message type rather than by instance id.
            Assert.IsFalse(ServiceCall.Run(() => WorkFlowLogic.HasPriviledge(detail.DocTypeCode, detail.DocumentID, MsgTypeCode, _requesterId)));
            CollectionAssert.Contains(ServiceCall.Run(() => WorkFlowLogic.GetPriviledgedInstancesByUserId(_approverId)).Select(p => p.DocumentCode).ToList(), "A4-1");

            // With this template a single approval ends the instance in Success and moves the
            // announcement to Accepted.
            Assert.AreEqual(WFInstanceStatusType.Success, ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, "fine")));

            Assert.AreEqual((int)StatusValues.Accepted, Status(detail));
            // The status is forced back to Opened, and then UpdateSlipApproveStaus is expected to
            // restore Accepted from the finished workflow instead of keeping the manual change.
            ServiceCall.Run(() => AnnouncementLogic.UpdateAnnouncementStatus(detail.DocumentID, StatusValues.Opened));
            ServiceCall.Run(() => WorkFlowLogic.UpdateSlipApproveStaus(DocumentTypes.Announcement, detail.DocumentID));
            Assert.AreEqual((int)StatusValues.Accepted, Status(detail));
            // Once the instance has finished, the approver no longer holds a privilege on it.
            Assert.IsFalse(ServiceCall.Run(() => WorkFlowLogic.HasPriviledge(detail.InstanceId, _approverId)));
            // Titles are sorted as strings before the comparison, so the expected order is
            // alphabetical (approved by, approved finally, submited by), not the order in which
            // they were written.
            Assert.AreEqual(new[] { "Notice:A4-1 has been approved by " + ServiceCall.SignIn().UserName, "Notice:A4-1 has been approved finally", "Notice:A4-1 is submited by " + ServiceCall.SignIn().UserName }, ServiceCall.Run(() => WorkFlowLogic.GetApproveHistory(MsgTypeCode, "A4-1", detail.DocumentID)).Select(p => p.Title).OrderBy(p => p).ToArray());
        }

        [Test]
        public void AnnouncementStaysCommittedUntilItsLastApproverApproves()
        {
            // a second approve state after the first; rejected there, the instance goes back to the first
            string second = "<ns0:ApproveState x:Name=\"Second\"><ns0:ApproveState.UserSearch><ns0:UserSearchResult SpecificUserId=\"" + _approverId + "\" /></ns0:ApproveState.UserSearch>"
                + "<EventDrivenActivity x:Name=\"approved2\"><HandleExternalEventActivity x:Name=\"onApprove2\" InterfaceType=\"{x:Type ns1:IApproveService}\" EventName=\"ApproveSuccess\" /><SetStateActivity x:Name=\"toSuccess2\" TargetStateName=\"Success\" /></EventDrivenActivity>"
                + "<EventDrivenActivity x:Name=\"rejected2\"><HandleExternalEventActivity x:Name=\"onReject2\" InterfaceType=\"{x:Type ns1:IApproveService}\" EventName=\"ApproveReject\" /><SetStateActivity x:Name=\"toBoss\" TargetStateName=\"Boss\" /></EventDrivenActivity></ns0:ApproveState>";
            // This variant under MsgTypeCode plus 3 points the first state's success transition at
            // Second and inserts Second before the success state, so the instance needs two
            // approvals to finish.
            ServiceCall.Run(() => WFTemplateLogic.SaveWFTemplate(new WFTemplateDTO { EntityID = EntityId, MsgTypeCode = MsgTypeCode + 3, TemplateName = "A4", Status = 41, CreatedUserID = _approverId, UpdatedUserID = _approverId, CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now,
                TemplateContent = ApproveWorkflowTests.Content.Replace("SpecificUserId=\"101\"", "SpecificUserId=\"" + _approverId + "\"").Replace("TargetStateName=\"Success\"", "TargetStateName=\"Second\"")
                    .Replace("<ns0:ApproveProcessSuccessState", second + "<ns0:ApproveProcessSuccessState") }));
            WFInstanceDetailDTO detail = Submit("A4-9", MsgTypeCode + 3);

            // The first approval only moves the instance on to Second, so it stays in process and
            // the announcement stays Committed.
            Assert.AreEqual(WFInstanceStatusType.InProcess, ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, "first")));
            Assert.AreEqual((int)StatusValues.Committed, Status(detail));
            // A rejection at Second keeps the instance in process and the document Committed;
            // after it, both approvals are needed again before Success.
            Assert.AreEqual(WFInstanceStatusType.InProcess, ServiceCall.Run(() => WorkFlowLogic.DoReject(detail, "back")));
            Assert.AreEqual((int)StatusValues.Committed, Status(detail));
            ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, "first"));
            Assert.AreEqual(WFInstanceStatusType.Success, ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, "second")));
            Assert.AreEqual((int)StatusValues.Accepted, Status(detail));
        }

        [Test]
        public void StockCountSlipIsCommittedAndAcceptedAndASearchMethodOrAUserGroupNamesItsApprovers()
        {
            // A stock count slip is made directly; the same instance call commits it and an
            // approval accepts it, just as for announcements.
            PHCSlip slip = ServiceCall.Make(new PHCSlip { PHCSlipCode = "A4-3", Status = (int)StatusValues.Opened });
            WFInstanceDetailDTO detail = new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.PHCSlip, DocumentID = slip.Id, DocumentCode = "A4-3", MsgTypeCode = MsgTypeCode, RequesterID = _requesterId };
            ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, MsgTypeCode, detail));
            // Reads the slip's stored status through its manager each time it is called.
            Func<int> status = () => ServiceCall.Run(() => new PHCSlipManager().LoadById(slip.Id).Status);
            Assert.AreEqual((int)StatusValues.Committed, status());
            ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, ""));
            Assert.AreEqual((int)StatusValues.Accepted, status());

            ServiceCall.Run(() => WFTemplateLogic.SaveWFTemplate(new WFTemplateDTO { EntityID = EntityId, MsgTypeCode = MsgTypeCode + 1, TemplateName = "A4", Status = 41, CreatedUserID = _approverId, UpdatedUserID = _approverId, CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now,
                TemplateContent = ApproveWorkflowTests.Content.Replace("SpecificUserId=\"101\"", "SpecificGetMethod=\"GetRequestUserManager\"") }));
            // This instance and the next reuse the same slip under new document codes; only their
            // privileges are checked, and neither is approved.
            Guid byMethod = ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, MsgTypeCode + 1, new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.PHCSlip, DocumentID = slip.Id, DocumentCode = "A4-4", MsgTypeCode = MsgTypeCode + 1, RequesterID = _requesterId }));
            Assert.AreEqual(new[] { true, false }, new[] { 1, _requesterId }.Select(p => ServiceCall.Run(() => WorkFlowLogic.HasPriviledge(byMethod, p))).ToArray());

            // Both the requester and the approver join a user group under a new company entity, so
            // a template naming that group by SpecificGourpId should privilege both of them but
            // not user 1.
            Entity company = ServiceCall.MakeGroup("A4-G");
            int group = ServiceCall.Run(() => UserGroupLogic.SaveOrCreate(new UserGroupSummaryDTO { EntityId = company.Id, UserGroupName = "A4", Status = 41, CreatedUserID = _approverId, UpdatedUserID = _approverId })).Id;
            ServiceCall.Run(() => UserGroupLogic.AddUserToGroup(group, _requesterId));
            ServiceCall.Run(() => UserGroupLogic.AddUserToGroup(group, _approverId));
            ServiceCall.Run(() => WFTemplateLogic.SaveWFTemplate(new WFTemplateDTO { EntityID = EntityId, MsgTypeCode = MsgTypeCode + 2, TemplateName = "A4", Status = 41, CreatedUserID = _approverId, UpdatedUserID = _approverId, CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now,
                TemplateContent = ApproveWorkflowTests.Content.Replace("SpecificUserId=\"101\"", "SpecificGourpId=\"" + group + "\"") }));
            Guid byGroup = ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, MsgTypeCode + 2, new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.PHCSlip, DocumentID = slip.Id, DocumentCode = "A4-8", MsgTypeCode = MsgTypeCode + 2, RequesterID = _requesterId }));
            Assert.AreEqual(new[] { true, true, false }, new[] { _approverId, _requesterId, 1 }.Select(p => ServiceCall.Run(() => WorkFlowLogic.HasPriviledge(byGroup, p))).ToArray());
        }

        [Test]
        public void ApproveMessageIsSavedAndADocumentWithoutTemplateIsAcceptedAtOnce()
        {
            // A message with one language row is stored directly; its title comes back from
            // GetApproveHistory for the same message type, document code and document id.
            ServiceCall.Run(() => WorkFlowLogic.SaveApproveMsg(new BizMsgDTO { MsgTypeCode = MsgTypeCode, DocumentID = 99, DocumentCode = "A4-5", BizMsgMainTypeID = 2, FromUserID = _requesterId, BeginDate = DateTime.Today, EndDate = DateTime.Today, Status = 40 },
                new List<BizMsgLangDTO> { new BizMsgLangDTO { LanguageCode = "en-US", BizMsgTitle = "Please hurry" } }));
            Assert.AreEqual("Please hurry", ServiceCall.Run(() => WorkFlowLogic.GetApproveHistory(MsgTypeCode, "A4-5", 99)).Single().Title);
            // An empty message and an empty detail are expected to throw ArgumentException; these
            // calls are made directly rather than through ServiceCall.
            Assert.Throws<ArgumentException>(() => WorkFlowLogic.SaveApproveMsg(new BizMsgDTO(), new List<BizMsgLangDTO>()));
            Assert.Throws<ArgumentException>(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, MsgTypeCode, new WFInstanceDetailDTO()));

            PHCSlip slip = ServiceCall.Make(new PHCSlip { PHCSlipCode = "A4-6", Status = (int)StatusValues.Opened });
            // No template is saved here for message type 99, so no instance is made: the call
            // returns Guid.Empty and the slip goes straight to Accepted.
            Assert.AreEqual(Guid.Empty, ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, 99, new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.PHCSlip, DocumentID = slip.Id, RequesterID = _requesterId })));
            Assert.AreEqual((int)StatusValues.Accepted, ServiceCall.Run(() => new PHCSlipManager().LoadById(slip.Id).Status));
        }

        [Test]
        public void RejectedAnnouncementFailsAndCannotBeApprovedAgain()
        {
            WFInstanceDetailDTO detail = Submit("A4-2");

            // With the single approve state, a rejection ends the instance as Failed and leaves
            // the announcement Rejected.
            Assert.AreEqual(WFInstanceStatusType.Failed, ServiceCall.Run(() => WorkFlowLogic.DoReject(detail, "no")));

            Assert.AreEqual((int)StatusValues.Rejected, Status(detail));
            // As after an approval, reopening the announcement and recomputing its status from the
            // workflow keeps Rejected.
            ServiceCall.Run(() => AnnouncementLogic.UpdateAnnouncementStatus(detail.DocumentID, StatusValues.Opened));
            ServiceCall.Run(() => WorkFlowLogic.UpdateSlipApproveStaus(DocumentTypes.Announcement, detail.DocumentID));
            Assert.AreEqual((int)StatusValues.Rejected, Status(detail));
            // A further approval on the finished, rejected instance is expected to throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => ServiceCall.Run(() => WorkFlowLogic.DoApprove(detail, "late")));
        }

        [Test]
        public void InspectionSentToApprovalAndRejectedGoesBackToAcceptedReceipt()
        {
            Inspection inspection = ServiceCall.Make(new Inspection { InspectionCode = "A4-7", Status = (int)StatusValues.Opened });
            Func<int> status = () => ServiceCall.Run(() => new InspectionManager().LoadById(inspection.Id).Status);
            WFInstanceDetailDTO detail = new WFInstanceDetailDTO { DocTypeCode = (int)DocumentTypes.PU_Inspection, DocumentID = inspection.Id, DocumentCode = "A4-7", MsgTypeCode = MsgTypeCode, RequesterID = _requesterId };
            // For an inspection, creating the instance is expected to set ReceiptRejected rather
            // than Committed.
            ServiceCall.Run(() => WorkFlowLogic.CreateApproveWorkflowInstance(EntityId, MsgTypeCode, detail));
            Assert.AreEqual((int)StatusValues.ReceiptRejected, status());

            // Rejecting the inspection's instance is expected to move it to ReceiptAccepted,
            // unlike the Rejected status an announcement gets.
            ServiceCall.Run(() => WorkFlowLogic.DoReject(detail, ""));
            Assert.AreEqual((int)StatusValues.ReceiptAccepted, status());
        }
    }
}
