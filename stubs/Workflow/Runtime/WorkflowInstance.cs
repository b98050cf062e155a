// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Runtime.WorkflowInstance), written for this project
// from its callers (002_OrderWorkflowCSharp, 001's WorkflowInstanceMgr); not Microsoft's code. It runs a
// StateMachineWorkflowActivity:
// - Start enters the initial state. Entering a state runs its StateInitializationActivity; a SetStateActivity run
//   there or in an event handler names the next state, entered when that initialization or handler ends.
//   Entering the completed state (after its initialization) completes the instance.
// - In a state, each EventDrivenActivity waits for its first activity: a HandleExternalEventActivity (an event raised
//   through ExternalDataExchangeService) or a DelayActivity (due TimeoutDuration after the state was entered; it
//   fires when the instance runs after that time: at RunWorkflow under a ManualWorkflowSchedulerService, else (or
//   with its active timers) from a timer). Then the activities after it run: IfElseActivity takes the first branch
//   whose condition holds, any other composite runs its children in order, other activities run their Execute.
// - Work (start, events) is queued and run on the caller's thread by Run. An exception terminates the instance and
//   is passed on to the caller; reaching the completed state raises the runtime's WorkflowCompleted once Run is done.
// - Unload hands the instance to the persistence service and takes it out of memory, Load brings it back (as
//   GetWorkflow does), Terminate ends it at once: gone from memory and from the persistence service.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace System.Workflow.Runtime
{
    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;
        private readonly StateMachineWorkflowActivity workflow;
        private readonly Queue<Action> work = new Queue<Action>();
        private readonly Dictionary<EventDrivenActivity, DateTime> delays = new Dictionary<EventDrivenActivity, DateTime>();
        private StateActivity current;
        private string nextState;
        private bool started;
        private bool closed;
        private bool completed;
        private bool completionRaised;
        private Timer wakeUp;

        internal WorkflowInstance(WorkflowRuntime runtime, StateMachineWorkflowActivity workflow)
        {
            this.runtime = runtime;
            this.workflow = workflow;
            InstanceId = Guid.NewGuid();
        }

        public Guid InstanceId { get; private set; }

        public void Start()
        {
            lock (runtime.Sync)
            {
                if (started)
                {
                    throw new InvalidOperationException("Workflow instance " + InstanceId + " is already started.");
                }
                started = true;
                work.Enqueue(() => EnterState(workflow.InitialStateName));
            }
            runtime.Schedule(this);
        }

        internal string CurrentStateName
        {
            get { return current == null ? null : current.Name; }
        }

        internal StateActivity CurrentState
        {
            get { return current; }
        }

        public void Load()
        {
            runtime.Load(InstanceId);
        }

        public void Unload()
        {
            lock (runtime.Sync)
            {
                if (closed)
                {
                    throw new InvalidOperationException("Workflow instance " + InstanceId + " has ended and cannot be unloaded.");
                }
                runtime.Unload(this);
            }
        }

        public void Terminate(string error)
        {
            lock (runtime.Sync)
            {
                if (!closed)
                {
                    // Only traced here; no WorkflowTerminated event is raised, unlike WF.
                    Trace.TraceInformation("Workflow instance {0} terminated: {1}", InstanceId, error);
                    Close();
                }
            }
        }

        internal void Loaded()
        {
            ActivityExecutionContext context = new ActivityExecutionContext(runtime);
            foreach (Activity activity in Tree(workflow))
            {
                activity.OnActivityExecutionContextLoad(context);
            }
        }

        private static IEnumerable<Activity> Tree(Activity activity)
        {
            yield return activity;
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity descendant in composite.Activities.SelectMany(Tree))
                {
                    yield return descendant;
                }
            }
        }

        internal void Enqueue(Type interfaceType, string eventName)
        {
            lock (runtime.Sync)
            {
                Listener(interfaceType, eventName);
                work.Enqueue(() => RunHandler(Listener(interfaceType, eventName)));
            }
        }

        private EventDrivenActivity Listener(Type interfaceType, string eventName)
        {
            EventDrivenActivity listener = current == null || closed ? null : current.Activities.OfType<EventDrivenActivity>().FirstOrDefault(e =>
            {
                HandleExternalEventActivity handle = e.Activities.FirstOrDefault() as HandleExternalEventActivity;
                return handle != null && handle.InterfaceType == interfaceType && handle.EventName == eventName;
            });
            if (listener == null)
            {
                throw new InvalidOperationException(string.Format("Workflow instance {0} ({1}, state {2}) does not wait for event {3}.{4}.",
                    InstanceId, workflow.Name, CurrentStateName ?? "none", interfaceType.Name, eventName));
            }
            return listener;
        }

        // Runs the queued work and the delays that are due, then leaves the instance idle or closed.
        internal void Run()
        {
            bool raiseCompleted;
            lock (runtime.Sync)
            {
                try
                {
                    while (!closed)
                    {
                        if (work.Count > 0)
                        {
                            work.Dequeue()();
                            continue;
                        }
                        EventDrivenActivity due = delays.Where(d => d.Value <= DateTime.UtcNow).Select(d => d.Key).FirstOrDefault();
                        if (due == null)
                        {
                            break;
                        }
                        RunHandler(due);
                    }
                }
                catch
                {
                    Close();
                    // The exception reaches whoever called Start or RunWorkflow or raised the
                    // event; WF instead terminates the instance and reports it through
                    // WorkflowTerminated.
                    throw;
                }
                if (!closed)
                {
                    runtime.Idle(this);
                    WakeUpForDelays();
                }
                raiseCompleted = completed && !completionRaised;
                completionRaised = completed;
            }
            if (raiseCompleted)
            {
                runtime.RaiseWorkflowCompleted(this);
            }
        }

        private void EnterState(string name)
        {
            while (true)
            {
                // Only top-level states are found; WF also allows states nested in a state.
                StateActivity state = workflow.Activities.OfType<StateActivity>().FirstOrDefault(s => s.Name == name);
                if (state == null)
                {
                    throw new InvalidOperationException(string.Format("{0} has no state {1}.", workflow.Name, name));
                }
                // The left state's StateFinalizationActivity is never run here, unlike WF.
                current = state;
                delays.Clear();
                nextState = null;
                foreach (StateInitializationActivity initialization in state.Activities.OfType<StateInitializationActivity>())
                {
                    RunChildren(initialization, 0);
                }
                if (name == workflow.CompletedStateName)
                {
                    completed = true;
                    Close();
                    return;
                }
                if (nextState == null)
                {
                    break;
                }
                name = nextState;
            }
            foreach (EventDrivenActivity handler in current.Activities.OfType<EventDrivenActivity>())
            {
                StartDelay(handler);
            }
        }

        private void StartDelay(EventDrivenActivity handler)
        {
            DelayActivity delay = handler.Activities.FirstOrDefault() as DelayActivity;
            if (delay != null)
            {
                delays[handler] = DateTime.UtcNow + delay.TimeoutDuration;
            }
        }

        private void RunHandler(EventDrivenActivity handler)
        {
            delays.Remove(handler);
            nextState = null;
            RunChildren(handler, 1);
            if (nextState != null)
            {
                EnterState(nextState);
            }
            else
            {
                StartDelay(handler);
            }
        }

        private void RunChildren(CompositeActivity composite, int first)
        {
            for (int i = first; i < composite.Activities.Count; i++)
            {
                RunActivity(composite.Activities[i]);
            }
        }

        private void RunActivity(Activity activity)
        {
            ActivityExecutionContext context = new ActivityExecutionContext(runtime);
            if (activity is SetStateActivity)
            {
                nextState = ((SetStateActivity)activity).TargetStateName;
            }
            else if (activity is IfElseActivity)
            {
                IfElseBranchActivity branch = ((IfElseActivity)activity).Activities.OfType<IfElseBranchActivity>()
                    .FirstOrDefault(b => b.Condition == null || b.Condition.Evaluate(b, context));
                if (branch != null)
                {
                    RunChildren(branch, 0);
                }
            }
            else if (activity is HandleExternalEventActivity || activity is DelayActivity)
            {
                throw new NotSupportedException(activity.Name + ": events and delays are run only as the first activity of an EventDrivenActivity.");
            }
            else if (activity is CompositeActivity)
            {
                // A WhileActivity's children run once here and its condition is never evaluated;
                // in WF they repeat while it holds.
                RunChildren((CompositeActivity)activity, 0);
            }
            else
            {
                // The returned status is ignored, so an activity returning Executing counts as
                // done; WF waits for it to close.
                activity.Execute(context);
            }
        }

        private void Close()
        {
            closed = true;
            StopWakeUp();
            runtime.Closed(this);
        }

        // Without a ManualWorkflowSchedulerService (or with one using active timers) nobody else runs the instance,
        // so a timer runs it when the earliest delay is due.
        private void WakeUpForDelays()
        {
            StopWakeUp();
            if (delays.Count == 0 || !runtime.RunsDelaysByTimer)
            {
                return;
            }
            TimeSpan wait = delays.Values.Min() - DateTime.UtcNow;
            wakeUp = new Timer(_ =>
            {
                try
                {
                    runtime.RunWorkflow(InstanceId);
                }
                catch (Exception e)
                {
                    Trace.TraceError("Workflow instance {0} terminated after a delay: {1}", InstanceId, e);
                }
            }, null, wait < TimeSpan.Zero ? TimeSpan.Zero : wait, Timeout.InfiniteTimeSpan);
        }

        internal void StopWakeUp()
        {
            if (wakeUp != null)
            {
                wakeUp.Dispose();
                wakeUp = null;
            }
        }
    }
}
