/*
 * Connects host code to the workflow's HandleExternalEvent activities. The workflow runtime
 * subscribes to the four IOrderService events, and OrderServer keeps each subscription in a
 * dictionary keyed by event name rather than in a multicast delegate. A caller raises an event
 * either by enum or by name. RaiseEvent looks up the stored handler, invokes it with the instance
 * id, and then runs that instance through WorkflowHelper so the queued event is processed at once.
 */
namespace TELRAVIK.ZENSANIA.Business.Workflow.Order
{
    using System;
    using System.Workflow.Activities;
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.Business.Workflow.Order.Enums;

    /// <summary>
    /// This attribute lets the runtime's data exchange service subscribe to these events; the
    /// designer's activities refer to them by name.
    /// </summary>
    [ExternalDataExchange]
    public interface IOrderService
    {
        event EventHandler<ExternalDataEventArgs> OrderInitial;
        event EventHandler<ExternalDataEventArgs> OrderNext;
        event EventHandler<ExternalDataEventArgs> OrderReject;
        event EventHandler<ExternalDataEventArgs> OrderCancel;
    }

    [Serializable]
    public class OrderServer : IOrderService
    {
        /// <summary>
        /// Holds one handler per name: a second add for the same name throws ArgumentException, and
        /// remove drops the entry whichever delegate is passed.
        /// </summary>
        Dictionary<string, EventHandler<ExternalDataEventArgs>> _EventList = new Dictionary<string, EventHandler<ExternalDataEventArgs>>();

        public void RaiseEvent(string name, Guid instanceId)
        {
            // The name must already be subscribed, because the indexer throws KeyNotFoundException
            // for an unknown key.
            if (_EventList[name] != null)
            {
                EventHandler<ExternalDataEventArgs> handler = _EventList[name];
                ExternalDataEventArgs arg = new ExternalDataEventArgs(instanceId);
                handler(this, arg);
                // Invoking the handler only queues the event for the instance; running the
                // instance through the manual scheduler applies the state change before this call
                // returns.
                WorkflowHelper.RunWorkflow(instanceId);
            }
        }

        /// <summary>
        /// Maps the enum to the dictionary key; for example, OrderInit (0) becomes "OrderInitial".
        /// Any other value yields an empty name, and then nothing is raised.
        /// </summary>
        public void RaiseEvent(OrderEventType eventType, Guid instanceId)
        {
            string eventName;

            switch (eventType)
            {
                case OrderEventType.OrderInit:
                    eventName = "OrderInitial";
                    break;
                case OrderEventType.OrderNext:
                    eventName = "OrderNext";
                    break;
                case OrderEventType.OrderReject:
                    eventName = "OrderReject";
                    break;
                case OrderEventType.OrderCancel:
                    eventName = "OrderCancel";
                    break;
                default:
                    eventName = String.Empty;
                    break;
            }

            if (!String.IsNullOrEmpty(eventName))
            {
                RaiseEvent(eventName, instanceId);
            }
        }

        #region IOrderService Members

        public event EventHandler<ExternalDataEventArgs> OrderInitial
        {
            add { _EventList.Add("OrderInitial", value); }
            remove { _EventList.Remove("OrderInitial"); }
        }

        public event EventHandler<ExternalDataEventArgs> OrderNext
        {
            add { _EventList.Add("OrderNext", value); }
            remove { _EventList.Remove("OrderNext"); }
        }

        public event EventHandler<ExternalDataEventArgs> OrderReject
        {
            add { _EventList.Add("OrderReject", value); }
            remove { _EventList.Remove("OrderReject"); }
        }

        public event EventHandler<ExternalDataEventArgs> OrderCancel
        {
            add { _EventList.Add("OrderCancel", value); }
            remove { _EventList.Remove("OrderCancel"); }
        }

        #endregion
    }
}
