/*
 * Defines the state that begins the approve process and its toolbox item. When dropped onto a
 * designer, the item creates the state with one empty initialization step named Init and no
 * event-driven branches.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    [ToolboxItem(typeof(BeginApproveProcessStateToolboxItem))]
    public partial class BeginApproveProcessState : StateActivityBase
    {
        public BeginApproveProcessState()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "BeginApproveProcessState";
        }
    }

    public class BeginApproveProcessStateToolboxItem : ActivityToolboxItem
    {
        protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
        {
            BeginApproveProcessState create = new BeginApproveProcessState();

            //Init
            StateInitializationActivity init = new StateInitializationActivity();
            // Unlike ApproveState's item, no counter is appended, so each created state's
            // initialization step is named Init.
            init.Name = "Init";
            create.Activities.Add(init);

            return new System.ComponentModel.IComponent[] { create };
        }
    }
}
