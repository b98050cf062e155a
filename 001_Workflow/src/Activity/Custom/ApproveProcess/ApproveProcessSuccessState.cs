/*
 * Defines the success state for the approve process and its toolbox item, which mirrors the fail
 * state's item. Dropping it onto a designer yields a state holding one event-driven branch named
 * Success, with a 30-minute delay as its only child.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    [ToolboxItem(typeof(ApproveProcessSuccessStateToolboxItem))]
    public partial class ApproveProcessSuccessState : StateActivityBase
    {
        public ApproveProcessSuccessState()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "ApproveProcessSuccess";
        }
    }

    public class ApproveProcessSuccessStateToolboxItem : ActivityToolboxItem
    {
        protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
        {
            ApproveProcessSuccessState create = new ApproveProcessSuccessState();

            //add default state activity
            EventDrivenActivity failEvent = new EventDrivenActivity("Success");
            DelayActivity wait = new DelayActivity
            {
                TimeoutDuration = new TimeSpan(0, 30, 0) //Default set to 30 minutes.
            };
            // The variable is named failEvent but holds the Success branch; the delay is its first
            // and only child.
            failEvent.Activities.Add(wait);
            create.Activities.Add(failEvent);
            return new System.ComponentModel.IComponent[] { create };
        }
    }
}
