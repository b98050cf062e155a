// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Activities, external data exchange), written for
// this project from its callers (002_OrderWorkflowCSharp); not Microsoft's code.
// ExternalDataExchangeService.AddService subscribes to every event of the service's [ExternalDataExchange]
// interfaces; raising one hands (interface, event) to the instance named by ExternalDataEventArgs.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        /// <summary>
        /// Other code cannot read this id, unlike WF3, where InstanceId is a public property.
        /// </summary>
        internal readonly Guid InstanceId;

        public ExternalDataEventArgs(Guid instanceId)
        {
            InstanceId = instanceId;
        }
    }

    public class ExternalDataExchangeService
    {
        internal readonly List<object> Services = new List<object>();
        internal WorkflowRuntime Runtime;

        public void AddService(object service)
        {
            // A null service fails here with a NullReferenceException, unlike WF3, whose
            // AddService rejects null with an ArgumentNullException.
            foreach (Type contract in service.GetType().GetInterfaces())
            {
                if (!contract.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                {
                    continue;
                }
                foreach (EventInfo eventInfo in contract.GetEvents())
                {
                    EventSink sink = new EventSink(this, contract, eventInfo.Name);
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, sink, EventSink.RaisedMethod));
                }
            }
            Services.Add(service);
        }

        private sealed class EventSink
        {
            internal static readonly MethodInfo RaisedMethod = typeof(EventSink).GetMethod("Raised");

            private readonly ExternalDataExchangeService owner;
            private readonly Type contract;
            private readonly string eventName;

            internal EventSink(ExternalDataExchangeService owner, Type contract, string eventName)
            {
                this.owner = owner;
                this.contract = contract;
                this.eventName = eventName;
            }

            public void Raised(object sender, ExternalDataEventArgs e)
            {
                if (owner.Runtime == null)
                {
                    throw new InvalidOperationException("The ExternalDataExchangeService was not added to a WorkflowRuntime.");
                }
                owner.Runtime.DeliverEvent(e.InstanceId, contract, eventName);
            }
        }
    }
}
