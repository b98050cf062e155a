// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Runtime.Hosting), written for this project from its
// callers (002_OrderWorkflowCSharp's WorkflowHelper); not Microsoft's code.
// SqlWorkflowPersistenceService keeps the idle instances in memory for the runtime's lifetime (no SQL, and the
// "ConnectionString" parameter is not used); "UnloadOnIdle" = true unloads them from the runtime when idle.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace System.Workflow.Runtime.Hosting
{
    public class ManualWorkflowSchedulerService
    {
        internal WorkflowRuntime Runtime;
        // Due delays run the instance from a timer rather than waiting for RunWorkflow.
        internal readonly bool UseActiveTimers;

        public ManualWorkflowSchedulerService()
        {
        }

        public ManualWorkflowSchedulerService(bool useActiveTimers)
        {
            UseActiveTimers = useActiveTimers;
        }

        // Runs the instance's queued work and due delays on the caller's thread.
        public bool RunWorkflow(Guid workflowInstanceId)
        {
            if (Runtime == null)
            {
                throw new InvalidOperationException("The ManualWorkflowSchedulerService was not added to a WorkflowRuntime.");
            }
            return Runtime.RunWorkflow(workflowInstanceId);
        }
    }

    public class SqlWorkflowPersistenceService
    {
        internal readonly bool UnloadOnIdle;
        private readonly Dictionary<Guid, WorkflowInstance> store = new Dictionary<Guid, WorkflowInstance>();

        public SqlWorkflowPersistenceService(NameValueCollection parameters)
        {
            bool.TryParse(parameters["UnloadOnIdle"], out UnloadOnIdle);
        }

        // The persisted instances that have not completed.
        public IEnumerable<SqlPersistenceWorkflowInstanceDescription> GetAllWorkflows()
        {
            lock (store)
            {
                return store.Keys.Select(id => new SqlPersistenceWorkflowInstanceDescription(id)).ToList();
            }
        }

        internal void Save(WorkflowInstance instance)
        {
            lock (store)
            {
                // Keeps the live instance, not a serialized copy as WF's SQL store does.
                store[instance.InstanceId] = instance;
            }
        }

        internal WorkflowInstance Load(Guid instanceId)
        {
            lock (store)
            {
                WorkflowInstance instance;
                return store.TryGetValue(instanceId, out instance) ? instance : null;
            }
        }

        internal void Remove(Guid instanceId)
        {
            lock (store)
            {
                store.Remove(instanceId);
            }
        }
    }

    public class SqlPersistenceWorkflowInstanceDescription
    {
        internal SqlPersistenceWorkflowInstanceDescription(Guid workflowInstanceId)
        {
            WorkflowInstanceId = workflowInstanceId;
        }

        /// <summary>
        /// Only the id here; WF's description also has Status, IsBlocked and NextTimerExpiration.
        /// </summary>
        public Guid WorkflowInstanceId { get; private set; }
    }
}
