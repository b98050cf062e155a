// Stand-in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel), written for this project from
// its callers (001_Workflow, 002_OrderWorkflowCSharp); not Microsoft's code. Mono ships only empty WF3 assemblies.
// The activity tree: dependency properties, activities and composite activities, run by WorkflowInstance.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private readonly Type propertyType;

        private DependencyProperty(Type propertyType)
        {
            this.propertyType = propertyType;
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(propertyType);
        }

        internal object DefaultValue
        {
            get { return propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null; }
        }
    }

    // A component, so that the designer's toolbox items can hand activities out as IComponent.
    public abstract class DependencyObject : IComponent
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private ISite site;

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            return values.TryGetValue(dependencyProperty, out value) ? value : dependencyProperty.DefaultValue;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            values[dependencyProperty] = value;
        }

        ISite IComponent.Site
        {
            get { return site; }
            set { site = value; }
        }

        event EventHandler IComponent.Disposed
        {
            add { }
            remove { }
        }

        void IDisposable.Dispose()
        {
        }
    }

    public enum ActivityExecutionStatus
    {
        Closed
    }

    // Handed to Execute; gives the running activity the runtime's services.
    public sealed class ActivityExecutionContext : IServiceProvider
    {
        private readonly WorkflowRuntime runtime;

        internal ActivityExecutionContext(WorkflowRuntime runtime)
        {
            this.runtime = runtime;
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return runtime.GetService(serviceType);
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        // Leaf activities do their work here; the state machine's own activities are run by WorkflowInstance.
        protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        // Called for every activity of an instance when the instance is created or loaded.
        protected internal virtual void OnActivityExecutionContextLoad(IServiceProvider provider)
        {
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class CompositeActivity : Activity
    {
        private readonly ActivityCollection activities;

        public CompositeActivity()
        {
            activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities
        {
            get { return activities; }
        }

        // The designer code brackets its Activities.Add calls with this; the stand-in does not lock the tree.
        protected internal bool CanModifyActivities { get; set; }
    }

    public abstract class ActivityCondition : DependencyObject
    {
        internal abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }
}
