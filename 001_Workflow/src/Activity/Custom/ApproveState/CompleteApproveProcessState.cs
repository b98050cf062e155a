/*
 * Defines the state that completes the approve process and its toolbox item. When dropped onto a
 * designer, the item creates the state with one empty initialization step and no event-driven
 * branches.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    [ToolboxItem(typeof(CompleteApproveProcessStateToolboxItem))]
    public partial class CompleteApproveProcessState : StateActivityBase
    {
        public CompleteApproveProcessState()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "CompleteApproveProcessState";
        }
    }

    public class CompleteApproveProcessStateToolboxItem : ActivityToolboxItem
    {
        protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
        {
            CompleteApproveProcessState create = new CompleteApproveProcessState();

            //Init
            StateInitializationActivity init = new StateInitializationActivity();
            // A fixed name with no counter, so every state created from this item has its
            // initialization step named CleanUp.
            init.Name = "CleanUp";
            create.Activities.Add(init);

            return new System.ComponentModel.IComponent[] { create };
        }
    }
}
