using System;
using System.Data;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.Business.Workflow.Order;
using TELRAVIK.ZENSANIA.Business.Workflow.Order.Enums;
using TELRAVIK.ZENSANIA.Host;

namespace TELRAVIK.ZENSANIA.Tests.Workflow
{
    /// <summary>
    /// The order approval workflow, run through WorkflowHelper on the runtime that the start starts.
    /// WorkflowHelper reads its configuration while an HTTP context is set, which Mono answers from the program's
    /// own config file: the workflow runs in an application domain whose program is the start (run once, with no input).
    /// </summary>
    [TestFixture]
    public class OrderWorkflowTests
    {
        private OrderDesk _desk;

        [OneTimeSetUp]
        public void StartTheRuntime()
        {
            // Made in the start's domain, so the desk's calls run there and only their results
            // (Guid, string, bool) cross back.
            _desk = StartDomain.Instance.Create<OrderDesk>();
        }

        [OneTimeTearDown]
        public void StopTheRuntime()
        {
            _desk.Stop();
        }

        [Test]
        public void LargeOrderGoesToAssureAndIsApprovedToTheEnd()
        {
            // A new instance stays in StateInitial until OrderInit is raised.
            Guid order = _desk.Start(1, 2000m);
            Assert.AreEqual("StateInitial", _desk.State(order));

            // With an amount of 2000 the order goes to assure; the test with 10 sees jdoe.
            Assert.AreEqual("State_assure", _desk.Raise(OrderEventType.OrderInit, order));
            Assert.IsTrue(_desk.IsToDoOf("assure", order));

            // Null means no persisted row has this id any more, as after the instance completes.
            Assert.IsNull(_desk.Raise(OrderEventType.OrderNext, order));
            Assert.IsFalse(_desk.IsToDoOf("assure", order));
        }

        [Test]
        public void SmallOrderGoesToJdoeAndARejectSendsItBack()
        {
            Guid order = _desk.Start(2, 10m);

            Assert.AreEqual("State_jdoe", _desk.Raise(OrderEventType.OrderInit, order));
            Assert.AreEqual("StateInitial", _desk.Raise(OrderEventType.OrderReject, order));
        }

        /// <summary>
        /// What the order pages call, from inside the start's application domain.
        /// </summary>
        public class OrderDesk : MarshalByRefObject
        {
            public OrderDesk()
            {
                Program.StartWorkflowRuntime();
            }

            public Guid Start(int orderId, decimal amount)
            {
                return WorkflowHelper.StartOrderWorkflow(orderId, amount);
            }

            public string State(Guid instanceId)
            {
                // Null when no row has the id; throws if two rows have it.
                return WorkflowHelper.LoadPersistedWorkflows().Rows.Cast<DataRow>()
                    .Where(p => (Guid)p["InstanceId"] == instanceId).Select(p => (string)p["Status"]).SingleOrDefault();
            }

            public string Raise(OrderEventType eventType, Guid instanceId)
            {
                WorkflowHelper.RaiseWorkflowEvent(eventType, instanceId);
                // Run before the state is read, so an event that was only queued has taken effect.
                WorkflowHelper.RunWorkflow(instanceId);
                return State(instanceId);
            }

            public bool IsToDoOf(string userName, Guid instanceId)
            {
                return WorkflowHelper.GetTodoByUserName(userName).Cast<DataRowView>().Any(p => (Guid)p["InstanceId"] == instanceId);
            }

            public void Stop()
            {
                WorkflowHelper.StopRuntime();
            }
        }
    }
}
