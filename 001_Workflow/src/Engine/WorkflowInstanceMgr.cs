using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Xml;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Workflow.Activity;
using TELRAVIK.ZENSANIA.Workflow.Service;

namespace TELRAVIK.ZENSANIA.Workflow.Engine
{
    /// <summary>
    /// Runs the approve workflow instances made from the workflow templates.
    /// A template's TemplateContent is the workflow markup (XOML) of an ApproveStateMachineWorkflowActivity made of
    /// BeginApproveProcessState, ApproveState (with its UserSearch), ApproveProcessSuccessState, ApproveProcessFailState and
    /// CompleteApproveProcessState; TemplateRules holds the rule conditions of its IfElse branches, if any; TemplateLayout is
    /// the designer's layout and is not read here.
    /// Each instance's status and approvers are kept here, in memory, for the life of the process, as the runtime keeps the
    /// persisted instances: InProcess while the instance waits in an approve state (the approvers are the ones the state's
    /// UserSearch gives for the requester), Success in the success state, Failed in the fail state; an instance that
    /// completes on an approve (or at its start) is Success, on a reject Failed. An instance unknown here is Unknown.
    /// </summary>
    public class WorkflowInstanceMgr
    {
        private const string WorkflowRuntimeName = "ApproveWorkflowRuntime";

        /// <summary>
        /// Guards _instances, the runtime and StatusOnCompleted. Every public member takes it; the
        /// private helpers expect it held, and the lock is reentrant, so nested calls do not block.
        /// </summary>
        private static readonly object _sync = new object();
        /// <summary>
        /// Held only in memory: after a process restart, every instance is Unknown here even though
        /// the persistence store still holds it.
        /// </summary>
        private static readonly Dictionary<Guid, InstanceStatus> _instances = new Dictionary<Guid, InstanceStatus>();
        private static WorkflowRuntime _workflowRuntime;
        private static ApproveService _approveService;

        private class InstanceStatus
        {
            public int RequesterId;
            public WFInstanceStatusType Status = WFInstanceStatusType.InProcess;
            public List<int> ApproverIds = new List<int>();
            public bool Completed;
            //the status the instance takes if it completes during the current action
            public WFInstanceStatusType StatusOnCompleted = WFInstanceStatusType.Success;
        }

        /// <summary>
        /// Built once, on first use. UnloadOnIdle persists an instance to SQL whenever it idles in
        /// an approve state. The manual scheduler runs an instance only when RunWorkflow is called,
        /// on the caller's thread, so each action has finished before Refresh reads the state.
        /// </summary>
        private static WorkflowRuntime GetWorkflowRuntime()
        {
            lock (_sync)
            {
                if (_workflowRuntime == null)
                {
                    WorkflowRuntime workflowRuntime = new WorkflowRuntime(WorkflowRuntimeName);
                    NameValueCollection parameters = new NameValueCollection();
                    parameters.Add("UnloadOnIdle", "true");
                    workflowRuntime.AddService(new SqlWorkflowPersistenceService(parameters));
                    workflowRuntime.AddService(new ManualWorkflowSchedulerService(true));

                    ExternalDataExchangeService dataExchangeService = new ExternalDataExchangeService();
                    workflowRuntime.AddService(dataExchangeService);
                    // The ExternalDataExchangeService is added to the runtime before
                    // ApproveService is added to it, as WF requires. DoApprove and DoReject raise
                    // through this one instance.
                    _approveService = new ApproveService();
                    dataExchangeService.AddService(_approveService);

                    // Subscribed before StartRuntime so that no completion is missed.
                    workflowRuntime.WorkflowCompleted += OnWorkflowCompleted;
                    workflowRuntime.StartRuntime();
                    // Set only after the runtime has started, so a failure above leaves it null
                    // and the next call builds a new one.
                    _workflowRuntime = workflowRuntime;
                }
                return _workflowRuntime;
            }
        }

        /// <summary>
        /// When this runs inside RunWorkflow on a thread that already holds _sync, the reentrant
        /// lock lets it through. An InProcess instance takes StatusOnCompleted; one already Success
        /// or Failed from Refresh keeps that status.
        /// </summary>
        private static void OnWorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            lock (_sync)
            {
                InstanceStatus instance;
                if (_instances.TryGetValue(e.WorkflowInstance.InstanceId, out instance))
                {
                    instance.Completed = true;
                    instance.ApproverIds.Clear();
                    if (instance.Status == WFInstanceStatusType.InProcess)
                    {
                        instance.Status = instance.StatusOnCompleted;
                    }
                }
            }
        }

        /// <summary>
        /// Create and start the approve workflow instance of the template for the document; it waits in its first approve state.
        /// </summary>
        public static Guid CreateWorkflowInstance(WFTemplateDTO wfTemplateDto, WFInstanceDetailDTO instanceDetailDto)
        {
            // Throws for a null template or empty markup. The parameter names must match public
            // properties of the root activity, or CreateWorkflow throws.
            if (wfTemplateDto == null || string.IsNullOrEmpty(wfTemplateDto.TemplateContent))
            {
                throw new ArgumentException("The workflow template has no content.", "wfTemplateDto");
            }
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OwnerBgId", wfTemplateDto.EntityID);
            parameters.Add("WFInstanceDetailDTO", instanceDetailDto);

            lock (_sync)
            {
                WorkflowRuntime workflowRuntime = GetWorkflowRuntime();
                WorkflowInstance instance;
                using (XmlReader content = XmlReader.Create(new StringReader(wfTemplateDto.TemplateContent)))
                using (XmlReader rules = string.IsNullOrEmpty(wfTemplateDto.TemplateRules) ? null : XmlReader.Create(new StringReader(wfTemplateDto.TemplateRules)))
                {
                    instance = workflowRuntime.CreateWorkflow(content, rules, parameters);
                }
                // Added before Start so that OnWorkflowCompleted and Refresh find it, even if the
                // instance completes during its first run.
                _instances.Add(instance.InstanceId, new InstanceStatus { RequesterId = instanceDetailDto.RequesterID });
                try
                {
                    instance.Start();
                    RunWorkflow(instance.InstanceId);
                    Refresh(instance.InstanceId);
                }
                catch
                {
                    // On any failure the instance is forgotten and terminated and the error is
                    // rethrown, so the caller gets no id.
                    _instances.Remove(instance.InstanceId);
                    instance.Terminate("The approve workflow instance could not start.");
                    throw;
                }
                return instance.InstanceId;
            }
        }

        /// <summary>
        /// The users who must approve the instance in its current approve state.
        /// </summary>
        public static List<int> GetNeedToApproverIds(Guid instanceId, int requesterId)
        {
            lock (_sync)
            {
                InstanceStatus instance;
                if (!_instances.TryGetValue(instanceId, out instance) || instance.Status != WFInstanceStatusType.InProcess)
                {
                    return new List<int>();
                }
                // Worked out again from the current state for the given requester, not read from
                // the stored ApproverIds.
                return GetApproverIds(new StateMachineWorkflowInstance(GetWorkflowRuntime(), instanceId).CurrentState, requesterId);
            }
        }

        /// <summary>
        /// The instances in process that the user may approve or reject now.
        /// </summary>
        public static List<Guid> GetPriviledgedInstancesByUserId(int userId)
        {
            lock (_sync)
            {
                // Uses the approvers stored at the last Refresh.
                return _instances.Where(p => p.Value.Status == WFInstanceStatusType.InProcess && p.Value.ApproverIds.Contains(userId))
                    .Select(p => p.Key).ToList();
            }
        }

        public static bool HasPriviledge(Guid instanceId, int userId)
        {
            lock (_sync)
            {
                InstanceStatus instance;
                return _instances.TryGetValue(instanceId, out instance)
                    && instance.Status == WFInstanceStatusType.InProcess && instance.ApproverIds.Contains(userId);
            }
        }

        /// <summary>
        /// The current approve state of the instance is approved.
        /// </summary>
        public static void DoApprove(WFInstanceDetailDTO instanceDetailDto)
        {
            lock (_sync)
            {
                // Throws for an unknown instance before anything is raised.
                GetInstance(instanceDetailDto.InstanceId);
                // The event is queued for the waiting instance. RunWorkflow carries it to its next
                // idle point or to completion before Refresh reads the new state.
                _approveService.RaiseApproveSuccess(instanceDetailDto.InstanceId);
                RunWorkflow(instanceDetailDto.InstanceId);
                Refresh(instanceDetailDto.InstanceId);
            }
        }

        /// <summary>
        /// The current approve state of the instance is rejected.
        /// </summary>
        public static void DoReject(WFInstanceDetailDTO instanceDetailDto)
        {
            lock (_sync)
            {
                InstanceStatus instance = GetInstance(instanceDetailDto.InstanceId);
                // Failed applies only during this reject's run: if the instance completes in it,
                // OnWorkflowCompleted marks it Failed. The finally restores Success even when the
                // raise throws, so later completions are not marked Failed.
                instance.StatusOnCompleted = WFInstanceStatusType.Failed;
                try
                {
                    _approveService.RaiseApproveReject(instanceDetailDto.InstanceId);
                    RunWorkflow(instanceDetailDto.InstanceId);
                }
                finally
                {
                    instance.StatusOnCompleted = WFInstanceStatusType.Success;
                }
                Refresh(instanceDetailDto.InstanceId);
            }
        }

        public static WFInstanceStatusType GetInstanceStatus(Guid instanceId)
        {
            return GetInstanceStatus(instanceId, false);
        }

        /// <summary>
        /// The status of the instance; recalculate reads it again from the state the instance is in.
        /// </summary>
        public static WFInstanceStatusType GetInstanceStatus(Guid instanceId, bool recalculate)
        {
            lock (_sync)
            {
                InstanceStatus instance;
                if (!_instances.TryGetValue(instanceId, out instance))
                {
                    return WFInstanceStatusType.Unknown;
                }
                if (recalculate)
                {
                    Refresh(instanceId);
                }
                return instance.Status;
            }
        }

        public static void LoadWorkflowInstance(Guid instanceId)
        {
            lock (_sync)
            {
                // Only known, not completed instances are loaded; other ids are ignored.
                if (IsRunning(instanceId))
                {
                    GetWorkflowRuntime().GetWorkflow(instanceId).Load();
                }
            }
        }

        public static void UnloadWorkflowInstance(Guid instanceId)
        {
            lock (_sync)
            {
                if (IsRunning(instanceId))
                {
                    GetWorkflowRuntime().GetWorkflow(instanceId).Unload();
                }
            }
        }

        /// <summary>
        /// End the instance at once; it is forgotten.
        /// </summary>
        public static void AbortWorkflowInstance(Guid instanceId)
        {
            lock (_sync)
            {
                if (IsRunning(instanceId))
                {
                    GetWorkflowRuntime().GetWorkflow(instanceId).Terminate("Aborted by WorkflowInstanceMgr.");
                }
                // Removed even when completed or unknown here, so GetInstanceStatus then gives
                // Unknown.
                _instances.Remove(instanceId);
            }
        }

        private static InstanceStatus GetInstance(Guid instanceId)
        {
            InstanceStatus instance;
            if (!_instances.TryGetValue(instanceId, out instance))
            {
                throw new ArgumentException(string.Format("No workflow instance {0}.", instanceId), "instanceId");
            }
            return instance;
        }

        private static bool IsRunning(Guid instanceId)
        {
            InstanceStatus instance;
            return _instances.TryGetValue(instanceId, out instance) && !instance.Completed;
        }

        // Runs the instance's pending work on the calling thread.
        private static void RunWorkflow(Guid instanceId)
        {
            // Expects the instance to be known and not completed.
            GetWorkflowRuntime().GetService<ManualWorkflowSchedulerService>().RunWorkflow(instanceId);
        }

        // Status and approvers from the state the instance is in.
        private static void Refresh(Guid instanceId)
        {
            // Throws for an unknown id. A completed instance keeps the status OnWorkflowCompleted
            // gave it. Any state other than the success and fail states counts as InProcess, the
            // begin state included.
            InstanceStatus instance = GetInstance(instanceId);
            if (instance.Completed)
            {
                return;
            }
            StateActivity currentState = new StateMachineWorkflowInstance(GetWorkflowRuntime(), instanceId).CurrentState;
            if (currentState is ApproveProcessSuccessState)
            {
                instance.Status = WFInstanceStatusType.Success;
            }
            else if (currentState is ApproveProcessFailState)
            {
                instance.Status = WFInstanceStatusType.Failed;
            }
            else
            {
                instance.Status = WFInstanceStatusType.InProcess;
            }
            // Approvers exist only while InProcess; otherwise the list is empty, so nobody may
            // act.
            instance.ApproverIds = instance.Status == WFInstanceStatusType.InProcess
                ? GetApproverIds(currentState, instance.RequesterId) : new List<int>();
        }

        private static List<int> GetApproverIds(StateActivity currentState, int requesterId)
        {
            ApproveState approveState = currentState as ApproveState;
            // A state that is not an ApproveState, or has no UserSearch, has no approvers.
            if (approveState == null || approveState.UserSearch == null)
            {
                return new List<int>();
            }
            // Duplicates are dropped: {3, 5, 3} gives {3, 5}.
            return approveState.UserSearch.GetUsers(requesterId).Distinct().ToList();
        }
    }
}
