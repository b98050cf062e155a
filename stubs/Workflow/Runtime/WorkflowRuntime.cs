// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Runtime), written for this project from its callers
// (002_OrderWorkflowCSharp's WorkflowHelper, 001's WorkflowInstanceMgr); not Microsoft's code.
// The runtime holds its services and the loaded instances. Instances run on the caller's thread: at once, or, when a
// ManualWorkflowSchedulerService was added, when it is asked to run them. An idle instance is handed to the
// SqlWorkflowPersistenceService (kept in memory) and, with UnloadOnIdle, unloaded until GetWorkflow loads it again.
// A workflow is made from its type or from markup (ComponentModel/Serialization.cs) with its rules (Activities/Rules.cs).
// WorkflowCompleted is raised on the thread that ran the instance to its completed state, after the runtime's lock.
// The configuration section named in the constructor is not read: the host adds the services in code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime.Hosting;
using System.Xml;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime
    {
        internal readonly object Sync = new object();
        private readonly List<object> services = new List<object>();
        private readonly Dictionary<Guid, WorkflowInstance> loaded = new Dictionary<Guid, WorkflowInstance>();

        public WorkflowRuntime(string configSectionName)
        {
        }

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public void AddService(object service)
        {
            lock (Sync)
            {
                services.Add(service);
            }
            if (service is ExternalDataExchangeService)
            {
                ((ExternalDataExchangeService)service).Runtime = this;
            }
            if (service is ManualWorkflowSchedulerService)
            {
                ((ManualWorkflowSchedulerService)service).Runtime = this;
            }
        }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        // The runtime's own services first, then those added to its ExternalDataExchangeServices.
        internal object GetService(Type serviceType)
        {
            lock (Sync)
            {
                object found = services.FirstOrDefault(serviceType.IsInstanceOfType);
                if (found == null)
                {
                    found = services.OfType<ExternalDataExchangeService>().SelectMany(e => e.Services).FirstOrDefault(serviceType.IsInstanceOfType);
                }
                return found;
            }
        }

        // Nothing to start: services need no start and instances run when scheduled.
        public void StartRuntime()
        {
        }

        // Unloads every instance (into the persistence service, if there is one).
        public void StopRuntime()
        {
            // Services are not stopped and no Stopped event is raised, unlike WF.
            lock (Sync)
            {
                SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
                foreach (WorkflowInstance instance in loaded.Values)
                {
                    instance.StopWakeUp();
                    if (persistence != null)
                    {
                        persistence.Save(instance);
                    }
                }
                loaded.Clear();
            }
        }

        // Creates the workflow, sets its public properties from the named parameters and runs the validators
        // that its activities name with [ActivityValidator].
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            // Only state machines are accepted here; WF also runs other roots such as
            // SequentialWorkflowActivity.
            StateMachineWorkflowActivity workflow = Activator.CreateInstance(workflowType) as StateMachineWorkflowActivity;
            if (workflow == null)
            {
                throw new ArgumentException(workflowType.FullName + " is not a StateMachineWorkflowActivity.", "workflowType");
            }
            return CreateWorkflow(workflow, namedArgumentValues);
        }

        // The same for a workflow written as markup, with its rules (none when rulesReader is null).
        public WorkflowInstance CreateWorkflow(XmlReader workflowDefinitionReader, XmlReader rulesReader, Dictionary<string, object> namedArgumentValues)
        {
            StateMachineWorkflowActivity workflow = WorkflowMarkupReader.Read(workflowDefinitionReader) as StateMachineWorkflowActivity;
            if (workflow == null)
            {
                throw new ArgumentException("The workflow markup's root is not a StateMachineWorkflowActivity.", "workflowDefinitionReader");
            }
            if (rulesReader != null)
            {
                RuleConditionReference.AttachRules(workflow, rulesReader);
            }
            return CreateWorkflow(workflow, namedArgumentValues);
        }

        private WorkflowInstance CreateWorkflow(StateMachineWorkflowActivity workflow, Dictionary<string, object> namedArgumentValues)
        {
            Type workflowType = workflow.GetType();
            if (namedArgumentValues != null)
            {
                foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                {
                    PropertyInfo property = workflowType.GetProperty(argument.Key, BindingFlags.Public | BindingFlags.Instance);
                    if (property == null || !property.CanWrite)
                    {
                        throw new ArgumentException(string.Format("{0} has no public settable property {1}.", workflowType.FullName, argument.Key), "namedArgumentValues");
                    }
                    property.SetValue(workflow, argument.Value, null);
                }
            }
            Validate(workflow);

            WorkflowInstance instance = new WorkflowInstance(this, workflow);
            lock (Sync)
            {
                loaded.Add(instance.InstanceId, instance);
            }
            instance.Loaded();
            return instance;
        }

        private static void Validate(Activity activity)
        {
            foreach (ActivityValidatorAttribute attribute in activity.GetType().GetCustomAttributes(typeof(ActivityValidatorAttribute), true))
            {
                ActivityValidator validator = (ActivityValidator)Activator.CreateInstance(attribute.ValidatorType, true);
                string[] errors = validator.Validate(new ValidationManager(), activity).Where(e => !e.IsWarning).Select(e => e.ErrorText).ToArray();
                if (errors.Length > 0)
                {
                    // WF reports validation errors with WorkflowValidationFailedException instead.
                    throw new InvalidOperationException(string.Format("Activity {0} is not valid: {1}", activity.Name, string.Join(" ", errors)));
                }
            }
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity child in composite.Activities)
                {
                    Validate(child);
                }
            }
        }

        // A loaded instance, or one the persistence service holds (which is loaded); throws for any other id.
        public WorkflowInstance GetWorkflow(Guid instanceId)
        {
            WorkflowInstance instance = Find(instanceId);
            if (instance == null)
            {
                throw new InvalidOperationException(string.Format("No workflow instance {0} is loaded or persisted.", instanceId));
            }
            return instance;
        }

        public ReadOnlyCollection<WorkflowInstance> GetLoadedWorkflows()
        {
            lock (Sync)
            {
                return new ReadOnlyCollection<WorkflowInstance>(loaded.Values.ToList());
            }
        }

        private WorkflowInstance Find(Guid instanceId)
        {
            lock (Sync)
            {
                WorkflowInstance instance;
                if (loaded.TryGetValue(instanceId, out instance))
                {
                    return instance;
                }
                SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
                instance = persistence == null ? null : persistence.Load(instanceId);
                if (instance != null)
                {
                    loaded.Add(instanceId, instance);
                    instance.Loaded();
                }
                return instance;
            }
        }

        // From ExternalDataExchangeService: the instance must be waiting for this event in its current state.
        internal void DeliverEvent(Guid instanceId, Type interfaceType, string eventName)
        {
            WorkflowInstance instance = GetWorkflow(instanceId);
            instance.Enqueue(interfaceType, eventName);
            Schedule(instance);
        }

        // Runs the instance now unless a ManualWorkflowSchedulerService waits to be asked.
        internal void Schedule(WorkflowInstance instance)
        {
            if (!HasManualScheduler)
            {
                // Without a manual scheduler WF runs the instance on a thread-pool thread; here
                // Start and raised events return only after it has run.
                instance.Run();
            }
        }

        // From ManualWorkflowSchedulerService and delay wake-ups: false when no such instance is left.
        internal bool RunWorkflow(Guid instanceId)
        {
            WorkflowInstance instance = Find(instanceId);
            if (instance == null)
            {
                return false;
            }
            instance.Run();
            return true;
        }

        internal bool HasManualScheduler
        {
            get { return GetService<ManualWorkflowSchedulerService>() != null; }
        }

        internal bool RunsDelaysByTimer
        {
            get
            {
                ManualWorkflowSchedulerService manual = GetService<ManualWorkflowSchedulerService>();
                return manual == null || manual.UseActiveTimers;
            }
        }

        internal void Idle(WorkflowInstance instance)
        {
            SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
            if (persistence != null)
            {
                persistence.Save(instance);
                if (persistence.UnloadOnIdle)
                {
                    loaded.Remove(instance.InstanceId);
                }
            }
        }

        // From WorkflowInstance.Load: back in memory if the persistence service holds it.
        internal void Load(Guid instanceId)
        {
            Find(instanceId);
        }

        // From WorkflowInstance.Unload: into the persistence service and out of memory.
        internal void Unload(WorkflowInstance instance)
        {
            lock (Sync)
            {
                SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
                if (persistence == null)
                {
                    throw new InvalidOperationException("Unloading workflow instance " + instance.InstanceId + " needs a persistence service.");
                }
                persistence.Save(instance);
                loaded.Remove(instance.InstanceId);
            }
        }

        internal void RaiseWorkflowCompleted(WorkflowInstance instance)
        {
            EventHandler<WorkflowCompletedEventArgs> handler = WorkflowCompleted;
            if (handler != null)
            {
                handler(this, new WorkflowCompletedEventArgs(instance));
            }
        }

        // Completed or terminated: gone from memory and from the persistence service.
        internal void Closed(WorkflowInstance instance)
        {
            loaded.Remove(instance.InstanceId);
            SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
            if (persistence != null)
            {
                persistence.Remove(instance.InstanceId);
            }
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance workflowInstance)
        {
            WorkflowInstance = workflowInstance;
        }

        /// <summary>
        /// WF's arguments also carry OutputParameters and WorkflowDefinition.
        /// </summary>
        public WorkflowInstance WorkflowInstance { get; private set; }
    }
}
