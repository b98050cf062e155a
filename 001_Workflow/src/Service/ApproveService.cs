/*
 * Turns an approve or reject into the approve state's external event for one workflow instance.
 * WorkflowInstanceMgr registers a single instance of this class and runs the workflow right after
 * each raise.
 */
using System;
using System.Workflow.Activities;

namespace TELRAVIK.ZENSANIA.Workflow.Service
{
    /// <summary>
    /// Raises the approve events to the workflow instance, added to the workflow runtime's ExternalDataExchangeService.
    /// </summary>
    [Serializable]
    public class ApproveService : IApproveService
    {
        public event EventHandler<ExternalDataEventArgs> ApproveSuccess;
        public event EventHandler<ExternalDataEventArgs> ApproveReject;

        public void RaiseApproveSuccess(Guid instanceId)
        {
            // If nothing has subscribed yet, the call does nothing and raises no error.
            if (ApproveSuccess != null)
            {
                ApproveSuccess(this, new ExternalDataEventArgs(instanceId));
            }
        }

        public void RaiseApproveReject(Guid instanceId)
        {
            if (ApproveReject != null)
            {
                ApproveReject(this, new ExternalDataEventArgs(instanceId));
            }
        }
    }
}
