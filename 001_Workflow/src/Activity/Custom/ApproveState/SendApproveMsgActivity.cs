/*
 * Placed in ApproveState's initialization step by its toolbox item; Execute does no work and
 * returns Closed, so it finishes at once.
 */
using System.Workflow.ComponentModel;


namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public class SendApproveMsgActivity : System.Workflow.ComponentModel.Activity
    {
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {



            return ActivityExecutionStatus.Closed;
        }
    }
}
