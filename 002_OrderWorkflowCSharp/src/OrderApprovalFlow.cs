/*
 * Order approval state machine: StateInitial waits for OrderInitial and branches on Condition1 to
 * State_assure or State_jdoe, where OrderNext ends the workflow and OrderReject returns to
 * StateInitial.
 */
namespace TELRAVIK.ZENSANIA.Business.Workflow.Order
{
    using System.Workflow.Activities;
    
    public sealed partial class OrderApprovalFlow : StateMachineWorkflowActivity
    {
        public OrderApprovalFlow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the runtime from the "OrderId" start parameter, as are OrderAmount and
        /// "OrderAmount".
        /// </summary>
        public int OrderId
        {
            get;
            set;
        }

        public decimal OrderAmount
        {
            get;
            set;
        }
    }
}
