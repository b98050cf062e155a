using System;
using System.Workflow.Activities;

namespace TELRAVIK.ZENSANIA.Workflow.Service
{
    /// <summary>
    /// The events an approve state waits for: an approver of the state approves or rejects the instance.
    /// </summary>
    [ExternalDataExchange]
    public interface IApproveService
    {
        /// <summary>
        /// ExternalDataExchange lets the workflow's activities wait on these events by their names.
        /// </summary>
        event EventHandler<ExternalDataEventArgs> ApproveSuccess;
        event EventHandler<ExternalDataEventArgs> ApproveReject;
    }
}
