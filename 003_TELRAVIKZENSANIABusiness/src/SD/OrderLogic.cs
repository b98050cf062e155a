/*
 * Loads orders through a new OrderManager per call, changes them, then updates and commits.
 * Lookups query orders by sales rep or by workflow instance. SubmitOrderToApproval starts an order
 * workflow from the order's id and total and stores the returned instance id on the order.
 * GetOrderByWorkflowId and GetWorkflowInstanceId later read that id back. No state is shared
 * between calls.
 */
using System;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.Framework.Exception;

using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

using TELRAVIK.ZENSANIA.Workflow.Engine;

using System.Collections.Generic;
using System.Linq;

using WorkflowHelper = TELRAVIK.ZENSANIA.Business.Workflow.Order.WorkflowHelper;

namespace TELRAVIK.ZENSANIA.Business.SD
{
    public class OrderLogic
    {
        public static Guid SubmitOrderToApproval(int orderId)
        {
            OrderManager manager = new OrderManager();
            Order order = manager.LoadById(orderId);

            Guid instanceId = WorkflowHelper.StartOrderWorkflow(order.Id, order.TotalAmount);
            // The instance id must be saved and committed so the workflow can later be matched
            // back to this order.
            order.WorkflowInstanceId = instanceId;
            manager.Update(order);
            manager.CommitChanges();

            return instanceId;
        }

        /// <summary>
        /// Writes whatever status code the caller passes, with no check of the current status;
        /// ApproveOrder and RejectOrder have the same body.
        /// </summary>
        public static void InitialOrder(int orderId, int newStatus)
        {
            OrderManager manager = new OrderManager();
            Order order = manager.LoadById(orderId);
            order.Status = newStatus;

            manager.Update(order);
            manager.CommitChanges();

        }

        public static void ApproveOrder(int orderId, int newStatus)
        {
            OrderManager manager = new OrderManager();
            Order order = manager.LoadById(orderId);
            order.Status = newStatus;

            manager.Update(order);
            manager.CommitChanges();

        }

        public static void RejectOrder(int orderId, int newStatus)
        {
            OrderManager manager = new OrderManager();
            Order order = manager.LoadById(orderId);
            order.Status = newStatus;

            manager.Update(order);
            manager.CommitChanges();
        }


        public static IList<Order> GetMyOrders(int userId)
        {
            OrderManager manager = new OrderManager();
            // The user id is formatted into the query text as a quoted value compared against
            // SalesRepID.
            IList<Order> allOrders = manager.GetByQuery(String.Format("FROM Order where SalesRepID = '{0}'", userId));
            return allOrders;
            
        }

        public static Order GetOrderByWorkflowId(Guid instanceId)
        {
            OrderManager manager = new OrderManager();
            IList<Order> allOrders = manager.GetByQuery(
                String.Format("FROM Order where WorkflowInstanceId = '{0}'", instanceId));
            // A null result gives null, and an empty list also gives null through FirstOrDefault;
            // if several orders share the instance id, the first returned is used.
            if (allOrders != null)
                return allOrders.FirstOrDefault();
            else
                return null;            
        }

        public static Guid? GetWorkflowInstanceId(int orderId)
        {
            Guid? instanceId = null;

            OrderManager manager = new OrderManager();
            Order order = manager.LoadById(orderId);
            // Reads back the id stored by SubmitOrderToApproval.
            instanceId = order.WorkflowInstanceId;

            return instanceId;
        }

        

    }
}
