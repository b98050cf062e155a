/*
 * Static entry points that let a web application host order approval workflows.
 * GetWorkflowRuntime(true) builds a runtime with SQL persistence that unloads idle instances and
 * stores it in ASP.NET application state. Every other method fetches that stored runtime, so it
 * must be created first. Instances are run through the runtime's ManualWorkflowSchedulerService
 * and receive events through OrderServer; this file adds neither service, so both must already be
 * on the runtime. The listing methods read each instance's current state name into a DataTable,
 * and GetTodoByUserName filters that table by a per-user state name.
 */
namespace TELRAVIK.ZENSANIA.Business.Workflow.Order
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Data;
    using System.Web;
    using System.Workflow.Runtime;
    using System.Workflow.Runtime.Hosting;
    using System.Workflow.Activities;
    using TELRAVIK.ZENSANIA.Business.Workflow.Order.Enums;
    using System.Configuration;

    public class WorkflowHelper
    {
        public const string WorkflowRuntimeName = "OrderWorkflowRuntime";

        /// <summary>
        /// When isNew is true, creates a runtime and stores it, replacing any earlier one under the
        /// same key. Otherwise returns the stored runtime, or null if none is stored. This needs a
        /// current HTTP request, because HttpContext.Current is read.
        /// </summary>
        public static WorkflowRuntime GetWorkflowRuntime(bool isNew)
        {
            if (isNew)
            {
                WorkflowRuntime workflowRuntime = new WorkflowRuntime(WorkflowRuntimeName);
                // If the entry is missing, the indexer returns null and this line throws.
                string connectionString = ConfigurationManager.ConnectionStrings["ZENSANIAConnectionString"].ConnectionString;
                NameValueCollection parameters = new NameValueCollection();
                parameters.Add("ConnectionString", connectionString);
                // Idle instances are written to the database and dropped from memory, which is why
                // LoadPersistedWorkflows reloads them.
                parameters.Add("UnloadOnIdle", "true");
                SqlWorkflowPersistenceService sqlPersistance = new SqlWorkflowPersistenceService(parameters);
                workflowRuntime.AddService(sqlPersistance);

                HttpApplicationState applicationState = HttpContext.Current.Application;
                applicationState[WorkflowRuntimeName] = workflowRuntime;

                return workflowRuntime;
            }

            HttpApplicationState sessionState = HttpContext.Current.Application;
            return sessionState[WorkflowRuntimeName] as WorkflowRuntime;
        }

        public static void StopRuntime()
        {
            WorkflowRuntime workflowRuntime = GetWorkflowRuntime(false);
            workflowRuntime.StopRuntime();
        }

        public static Guid StartOrderWorkflow(int orderId, decimal amount)
        {
            WorkflowRuntime workflowRuntime = GetWorkflowRuntime(false);
            // GetService returns null unless this scheduler was added to the runtime.
            ManualWorkflowSchedulerService manualService = workflowRuntime.GetService<ManualWorkflowSchedulerService>();

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // These keys must match the public properties OrderId and OrderAmount of
            // OrderApprovalFlow, which the runtime sets on the new instance.
            parameters.Add("OrderId", orderId);
            parameters.Add("OrderAmount", amount);
            WorkflowInstance oInstance = workflowRuntime.CreateWorkflow(typeof(OrderApprovalFlow), parameters);
            oInstance.Start();
            // Start only schedules the instance; running it here executes it until it idles in
            // StateInitial, waiting for OrderInitial.
            manualService.RunWorkflow(oInstance.InstanceId);

            return oInstance.InstanceId;
        }

        public static string GetCurrentState(Guid instanceId)
        {
            HttpApplicationState applicationState = HttpContext.Current.Application;
            // Reads the instance's current state name, for example "State_assure" after the submit
            // branch selects it.
            StateMachineWorkflowInstance instance = new StateMachineWorkflowInstance(WorkflowHelper.GetWorkflowRuntime(false), instanceId);
            return instance.CurrentStateName;
        }

        public static void RunWorkflow(Guid instanceId)
        {
            ManualWorkflowSchedulerService manualService = GetWorkflowRuntime(false).GetService<ManualWorkflowSchedulerService>();
            manualService.RunWorkflow(instanceId);
        }

        public static DataTable LoadPersistedWorkflows()
        {
            WorkflowRuntime workflowRuntime = GetWorkflowRuntime(false);
            SqlWorkflowPersistenceService sqlPersistance = workflowRuntime.GetService<SqlWorkflowPersistenceService>();
            List<SqlPersistenceWorkflowInstanceDescription> descriptions = null;
            if (sqlPersistance != null)
            {
                descriptions = sqlPersistance.GetAllWorkflows() as List<SqlPersistenceWorkflowInstanceDescription>;
                foreach (SqlPersistenceWorkflowInstanceDescription description in descriptions)
                {
                    // GetWorkflow loads each persisted instance into memory, so GetLoadedWorkflows
                    // includes it.
                    workflowRuntime.GetWorkflow(description.WorkflowInstanceId);
                }
            }
            return GetLoadedWorkflows();
        }

        public static DataTable GetLoadedWorkflows()
        {
            WorkflowRuntime workflowRuntime = GetWorkflowRuntime(false);
            ReadOnlyCollection<WorkflowInstance> loadedInstances = workflowRuntime.GetLoadedWorkflows();
            DataTable data = new DataTable("OrderWorkflowInstances");
            data.Columns.Add("InstanceId", typeof(Guid));
            data.Columns.Add("Status", typeof(String));
            foreach (WorkflowInstance instance in loadedInstances)
            {
                string state = GetCurrentState(instance.InstanceId);
                data.Rows.Add(instance.InstanceId, state);
            }
            // Marks the added rows as unchanged before the table is returned.
            data.AcceptChanges();
            return data;
        }

        public static DataView GetTodoByUserName(string userName)
        {
            DataTable data = LoadPersistedWorkflows();
            // The name "JDoe" yields [Status]='State_jdoe', which matches the designer state name.
            // Single quotes are doubled so the name stays inside the filter's string literal.
            data.DefaultView.RowFilter = String.Format("[Status]='State_{0}'", userName.ToLower().Replace("'", "''"));
            return data.DefaultView;
        }

        public static void RaiseWorkflowEvent(OrderEventType eventType, Guid instanceId)
        {
            // GetService returns null unless an OrderServer was added to the runtime.
            OrderServer os = GetWorkflowRuntime(false).GetService<OrderServer>();
            os.RaiseEvent(eventType, instanceId);
        }
    }
}
