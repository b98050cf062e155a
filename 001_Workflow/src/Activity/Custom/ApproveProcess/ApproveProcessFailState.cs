/*
 * Defines the shared base class for the custom states and the fail state for the approve process.
 * The fail state's toolbox item builds a ready-made state when it is dropped onto a workflow
 * designer. That state holds one event-driven branch named Fail, whose only child is a 30-minute
 * delay.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    /// <summary>
    /// Empty subclass of StateActivity from which the approve-process states in these files derive.
    /// </summary>
    public class StateActivityBase : StateActivity
    {
        public StateActivityBase()
        {

        }
    }

    [ToolboxItem(typeof(ApproveProcessFailStateToolboxItem))]
    public partial class ApproveProcessFailState : StateActivityBase
    {
        public ApproveProcessFailState()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "ApproveProcessFail";
        }
    }

    public class ApproveProcessFailStateToolboxItem : ActivityToolboxItem
    {
        protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
        {
            ApproveProcessFailState create = new ApproveProcessFailState();
            
            EventDrivenActivity failEvent = new EventDrivenActivity("Fail");
            DelayActivity wait = new DelayActivity
            {
                TimeoutDuration = new TimeSpan(0, 30, 0) //Default set to 30 minutes.
            };
            failEvent.Activities.Add(wait);
            create.Activities.Add(failEvent);
            return new System.ComponentModel.IComponent[] { create };
        }
    }
}
