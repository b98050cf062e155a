/*
 * Sends orders through the order approval workflow. Submit stores an opened order and submits it
 * for approval, and Raise fires an event, runs the instance and returns its state name. The test
 * runs inside StartDomain, starts the workflow runtime and stops it in a finally block, so a
 * failed assertion still stops it. A large and a small order differ only in code and amount, yet
 * take different states after the same init event. The large one is approved and leaves the
 * persisted workflows; the small one is rejected back to the initial state. Both are then found by
 * their sales rep.
 */
using System;
using System.Data;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.SD;
using TELRAVIK.ZENSANIA.Business.Workflow.Order;
using TELRAVIK.ZENSANIA.Business.Workflow.Order.Enums;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.Host;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A stored sales order sent to the order approval workflow, moved by its events, its status changed as the
    /// order pages do and found by its sales rep and by its workflow instance. Runs in the start's domain (WorkflowHelper).
    /// </summary>
    [TestFixture]
    public class SDOrderLogicTests
    {
        [Test]
        public void LargeOrderIsSubmittedInitialisedAndApprovedAndSmallOneRejected()
        {
            StartDomain.Instance.Run(SubmitAndMove);
        }

        private static Order Submit(string code, decimal amount)
        {
            // The order is saved straight through the session with status Opened and sales rep
            // 1503, the id GetMyOrders is queried with at the end.
            Order order = ServiceCall.Make(new Order { OrderCode = code, TotalAmount = amount, SalesRepID = 1503, Status = (int)StatusValues.Opened });
            ServiceCall.Run(() => OrderLogic.SubmitOrderToApproval(order.Id));
            return order;
        }

        private static string Raise(OrderEventType eventType, Guid instanceId)
        {
            // RunWorkflow follows the raised event and the state is read after it, so the result
            // is the state the event moved the instance to.
            WorkflowHelper.RaiseWorkflowEvent(eventType, instanceId);
            WorkflowHelper.RunWorkflow(instanceId);
            return WorkflowHelper.GetCurrentState(instanceId);
        }

        private static void SubmitAndMove()
        {
            Program.StartWorkflowRuntime();
            try
            {
                Order large = Submit("A3-1", 2000m), small = Submit("A3-2", 10m);
                // Finding the order by its workflow id, and the workflow id by the order, checks
                // the mapping both ways.
                Guid largeId = ServiceCall.Run(() => OrderLogic.GetOrderByWorkflowId(large.WorkflowInstanceId.Value)).WorkflowInstanceId.Value;
                Assert.AreEqual(new[] { "A3-1", "A3-2" }, new[] { largeId, small.WorkflowInstanceId.Value }.Select(p => ServiceCall.Run(() => OrderLogic.GetOrderByWorkflowId(p)).OrderCode).ToArray());
                Assert.AreEqual(largeId, ServiceCall.Run(() => OrderLogic.GetWorkflowInstanceId(large.Id)));
                Assert.AreEqual("StateInitial", WorkflowHelper.GetCurrentState(largeId));

                Assert.AreEqual("State_assure", Raise(OrderEventType.OrderInit, largeId));
                ServiceCall.Run(() => OrderLogic.InitialOrder(large.Id, (int)StatusValues.Committed));
                Assert.IsTrue(WorkflowHelper.GetTodoByUserName("assure").Cast<DataRowView>().Any(p => (Guid)p["InstanceId"] == largeId));
                WorkflowHelper.RaiseWorkflowEvent(OrderEventType.OrderNext, largeId);
                WorkflowHelper.RunWorkflow(largeId);
                ServiceCall.Run(() => OrderLogic.ApproveOrder(large.Id, (int)StatusValues.Accepted));
                // Once approved, the large order's instance is no longer among the persisted
                // workflows.
                Assert.IsFalse(WorkflowHelper.LoadPersistedWorkflows().Rows.Cast<DataRow>().Any(p => (Guid)p["InstanceId"] == largeId));

                Assert.AreEqual("State_jdoe", Raise(OrderEventType.OrderInit, small.WorkflowInstanceId.Value));
                // A reject event takes the small order back to StateInitial.
                Assert.AreEqual("StateInitial", Raise(OrderEventType.OrderReject, small.WorkflowInstanceId.Value));
                ServiceCall.Run(() => OrderLogic.RejectOrder(small.Id, (int)StatusValues.Rejected));

                // Codes and statuses are sorted as strings, so the order GetMyOrders returns them
                // in doesn't matter.
                Assert.AreEqual(new[] { "A3-1 " + (int)StatusValues.Accepted, "A3-2 " + (int)StatusValues.Rejected },
                    ServiceCall.Run(() => OrderLogic.GetMyOrders(1503).Select(p => p.OrderCode + " " + p.Status).OrderBy(p => p).ToArray()));
                // A random Guid matches no order, and the lookup must return null rather than
                // throw.
                Assert.IsNull(ServiceCall.Run(() => OrderLogic.GetOrderByWorkflowId(Guid.NewGuid())));
            }
            finally
            {
                WorkflowHelper.StopRuntime();
            }
        }
    }
}
