/*
 * Defines the state-machine workflow roots used by the approval states. The base holds an integer
 * OwnerBgId, and the derived approval workflow also holds a WFInstanceDetailDTO. Both are stored
 * as dependency properties on the activity and hidden from the property grid. UserListEditor reads
 * OwnerBgId from an ApproveState's parent to decide which users and groups the search form loads.
 */
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using System.ComponentModel;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public class ZENSANIAStateMachineWorkflowActivity : StateMachineWorkflowActivity
    {
        /// <summary>
        /// Registered against this class, so the derived approval workflow inherits the property.
        /// </summary>
        private static DependencyProperty OwnerBgIdProperty =
            DependencyProperty.Register("OwnerBgId", typeof(int), typeof(ZENSANIAStateMachineWorkflowActivity));
        [Browsable(false)]
        public int OwnerBgId
        {
            get
            {
                return ((int)(base.GetValue(ZENSANIAStateMachineWorkflowActivity.OwnerBgIdProperty)));
            }
            set
            {
                base.SetValue(ZENSANIAStateMachineWorkflowActivity.OwnerBgIdProperty, value);
            }
        }
    }

    public class ApproveStateMachineWorkflowActivity : ZENSANIAStateMachineWorkflowActivity
    {
        private static DependencyProperty WFInstanceDetailDTOProperty =
            DependencyProperty.Register("WFInstanceDetailDTO", typeof(WFInstanceDetailDTO), typeof(ApproveStateMachineWorkflowActivity));
        [Browsable(false)]
        public WFInstanceDetailDTO WFInstanceDetailDTO
        { 
            get 
            {
                return ((WFInstanceDetailDTO)(base.GetValue(ApproveStateMachineWorkflowActivity.WFInstanceDetailDTOProperty)));
            }
            set 
            {
                base.SetValue(ApproveStateMachineWorkflowActivity.WFInstanceDetailDTOProperty, value);
            }
        }
    }
    

}
