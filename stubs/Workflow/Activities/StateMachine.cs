// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Activities), written for this project from its
// callers (001_Workflow, 002_OrderWorkflowCSharp); not Microsoft's code. The state machine's activities only
// hold what the designer code sets; WorkflowInstance (Runtime/WorkflowInstance.cs) runs them.
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    public class StateActivity : CompositeActivity
    {
    }

    public class StateMachineWorkflowActivity : StateActivity
    {
        public string InitialStateName { get; set; }

        public string CompletedStateName { get; set; }

        public ActivityCondition DynamicUpdateCondition { get; set; }
    }

    // Runs its activities when its state is entered.
    public sealed class StateInitializationActivity : CompositeActivity
    {
    }

    // Its first activity is the event it waits for (HandleExternalEventActivity or DelayActivity);
    // when that event comes, the activities after it run.
    public sealed class EventDrivenActivity : CompositeActivity
    {
        public EventDrivenActivity()
        {
        }

        public EventDrivenActivity(string name)
        {
            Name = name;
        }
    }

    public sealed class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }

        public string EventName { get; set; }
    }

    public sealed class DelayActivity : Activity
    {
        public TimeSpan TimeoutDuration { get; set; }
    }

    // Names the state to go to when the running event handler or state initialization ends.
    public sealed class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }
    }

    // Runs the first branch whose condition holds; a branch without a condition always holds.
    public sealed class IfElseActivity : CompositeActivity
    {
    }

    public sealed class IfElseBranchActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    // UserToApproveActivity (001) derives from it and sets only its name: it runs as an activity that does nothing.
    public class CallExternalMethodActivity : Activity
    {
    }

    public sealed class StateMachineWorkflowInstance
    {
        private readonly WorkflowInstance instance;

        public StateMachineWorkflowInstance(WorkflowRuntime runtime, Guid instanceId)
        {
            instance = runtime.GetWorkflow(instanceId);
        }

        public string CurrentStateName
        {
            get { return instance.CurrentStateName; }
        }

        // The state the instance is in: the workflow's own StateActivity, with its properties as the workflow holds them.
        public StateActivity CurrentState
        {
            get { return instance.CurrentState; }
        }
    }
}
