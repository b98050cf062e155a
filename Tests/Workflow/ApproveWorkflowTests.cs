/*
 * Tests an approval workflow built from markup: Create stores a template holding the Content XOML
 * and starts an instance for one document, then each test drives that instance through
 * WorkflowInstanceMgr and checks its status and who may approve it. In the markup, Begin's
 * initialization moves straight on to Boss. Boss waits for IApproveService's ApproveSuccess or
 * ApproveReject event and moves to Success or Fail accordingly.
 */
using System;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Workflow.Engine;

namespace TELRAVIK.ZENSANIA.Tests.Workflow
{
    /// <summary>
    /// An approval workflow instance made from a stored template, approved or rejected by its approver.
    /// </summary>
    [TestFixture]
    public class ApproveWorkflowTests
    {
        /// <summary>
        /// SpecificUserId 101 makes user 101 the approver in Boss; the privilege checks in the
        /// tests expect that user.
        /// </summary>
        internal const string Content = @"<ns0:ApproveStateMachineWorkflowActivity x:Name=""OrderApprove""
    InitialStateName=""Begin"" CompletedStateName=""Complete""
    xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/workflow"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
    xmlns:ns0=""clr-namespace:TELRAVIK.ZENSANIA.Workflow.Activity;Assembly=TELRAVIK.ZENSANIA.Workflow.Activity""
    xmlns:ns1=""clr-namespace:TELRAVIK.ZENSANIA.Workflow.Service;Assembly=TELRAVIK.ZENSANIA.Workflow.Activity"">
  <ns0:BeginApproveProcessState x:Name=""Begin"">
    <StateInitializationActivity x:Name=""Init""><SetStateActivity x:Name=""toBoss"" TargetStateName=""Boss"" /></StateInitializationActivity>
  </ns0:BeginApproveProcessState>
  <ns0:ApproveState x:Name=""Boss"">
    <ns0:ApproveState.UserSearch><ns0:UserSearchResult SpecificUserId=""101"" /></ns0:ApproveState.UserSearch>
    <EventDrivenActivity x:Name=""approved"">
      <HandleExternalEventActivity x:Name=""onApprove"" InterfaceType=""{x:Type ns1:IApproveService}"" EventName=""ApproveSuccess"" />
      <SetStateActivity x:Name=""toSuccess"" TargetStateName=""Success"" />
    </EventDrivenActivity>
    <EventDrivenActivity x:Name=""rejected"">
      <HandleExternalEventActivity x:Name=""onReject"" InterfaceType=""{x:Type ns1:IApproveService}"" EventName=""ApproveReject"" />
      <SetStateActivity x:Name=""toFail"" TargetStateName=""Fail"" />
    </EventDrivenActivity>
  </ns0:ApproveState>
  <ns0:ApproveProcessSuccessState x:Name=""Success"" />
  <ns0:ApproveProcessFailState x:Name=""Fail"" />
  <ns0:CompleteApproveProcessState x:Name=""Complete"" />
</ns0:ApproveStateMachineWorkflowActivity>";

        private static WFInstanceDetailDTO Create(int documentId)
        {
            // MsgTypeCode 7 is the same on the template and on the detail.
            WFTemplateDTO template = new WFTemplateDTO { EntityID = 10, MsgTypeCode = 7, TemplateName = "order", TemplateContent = Content };
            WFInstanceDetailDTO detail = new WFInstanceDetailDTO { DocumentID = documentId, MsgTypeCode = 7, RequesterID = 200 };
            // The returned instance id is written back into detail, so the tests can pass
            // detail.InstanceId to the manager's queries.
            detail.InstanceId = WorkflowInstanceMgr.CreateWorkflowInstance(template, detail);
            return detail;
        }

        [Test]
        public void InstanceWaitsForItsApproverAndSucceedsOnApprove()
        {
            WFInstanceDetailDTO detail = Create(1);
            Assert.AreEqual(WFInstanceStatusType.InProcess, WorkflowInstanceMgr.GetInstanceStatus(detail.InstanceId));
            // The only pending approver is expected to be 101, the user that the Boss state names;
            // 200 is the requester.
            CollectionAssert.AreEqual(new[] { 101 }, WorkflowInstanceMgr.GetNeedToApproverIds(detail.InstanceId, 200));
            Assert.IsTrue(WorkflowInstanceMgr.HasPriviledge(detail.InstanceId, 101));
            // The requester, 200, is not the approver and gets no privilege.
            Assert.IsFalse(WorkflowInstanceMgr.HasPriviledge(detail.InstanceId, 200));
            CollectionAssert.Contains(WorkflowInstanceMgr.GetPriviledgedInstancesByUserId(101), detail.InstanceId);

            // Fires ApproveSuccess, which takes the instance from Boss to Success.
            WorkflowInstanceMgr.DoApprove(detail);

            Assert.AreEqual(WFInstanceStatusType.Success, WorkflowInstanceMgr.GetInstanceStatus(detail.InstanceId));
            // Once the approval is done, the approver's privilege on this instance is expected to
            // be gone.
            Assert.IsFalse(WorkflowInstanceMgr.HasPriviledge(detail.InstanceId, 101));
        }

        [Test]
        public void InstanceFailsOnReject()
        {
            WFInstanceDetailDTO detail = Create(2);

            // Fires ApproveReject, which takes the instance from Boss to Fail.
            WorkflowInstanceMgr.DoReject(detail);

            Assert.AreEqual(WFInstanceStatusType.Failed, WorkflowInstanceMgr.GetInstanceStatus(detail.InstanceId));
        }
    }
}
