namespace TELRAVIK.ZENSANIA.Business.Workflow.Order
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    partial class OrderApprovalFlow
    {
        #region Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {            
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference rulecondition = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.setStateActivity2 = new System.Workflow.Activities.SetStateActivity();
            this.setStateActivity1 = new System.Workflow.Activities.SetStateActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.setStateActivity6 = new System.Workflow.Activities.SetStateActivity();
            this.handleExternalEventActivity5 = new System.Workflow.Activities.HandleExternalEventActivity();
            this.setStateActivity5 = new System.Workflow.Activities.SetStateActivity();
            this.handleExternalEventActivity4 = new System.Workflow.Activities.HandleExternalEventActivity();
            this.setStateActivity4 = new System.Workflow.Activities.SetStateActivity();
            this.handleExternalEventActivity3 = new System.Workflow.Activities.HandleExternalEventActivity();
            this.setStateActivity3 = new System.Workflow.Activities.SetStateActivity();
            this.handleExternalEventActivity2 = new System.Workflow.Activities.HandleExternalEventActivity();
            this.ifElseActivity1 = new System.Workflow.Activities.IfElseActivity();
            this.handleExternalEventActivity1 = new System.Workflow.Activities.HandleExternalEventActivity();
            this.eventReject2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventAccept2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventReject1 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventAccept1 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventSubmit = new System.Workflow.Activities.EventDrivenActivity();
            this.StateEnd = new System.Workflow.Activities.StateActivity();
            this.State_jdoe = new System.Workflow.Activities.StateActivity();
            this.State_assure = new System.Workflow.Activities.StateActivity();
            this.StateInitial = new System.Workflow.Activities.StateActivity();
            // 
            // setStateActivity2
            // 
            this.setStateActivity2.Name = "setStateActivity2";
            this.setStateActivity2.TargetStateName = "State_jdoe";
            // 
            // setStateActivity1
            // 
            this.setStateActivity1.Name = "setStateActivity1";
            this.setStateActivity1.TargetStateName = "State_assure";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.setStateActivity2);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifElseBranchActivity1
            // 
            this.ifElseBranchActivity1.Activities.Add(this.setStateActivity1);
            rulecondition.ConditionName = "Condition1";
            this.ifElseBranchActivity1.Condition = rulecondition;
            this.ifElseBranchActivity1.Name = "ifElseBranchActivity1";
            // 
            // setStateActivity6
            // 
            this.setStateActivity6.Name = "setStateActivity6";
            this.setStateActivity6.TargetStateName = "StateInitial";
            // 
            // handleExternalEventActivity5
            // 
            this.handleExternalEventActivity5.EventName = "OrderReject";
            this.handleExternalEventActivity5.InterfaceType = typeof(TELRAVIK.ZENSANIA.Business.Workflow.Order.IOrderService);
            this.handleExternalEventActivity5.Name = "handleExternalEventActivity5";
            // 
            // setStateActivity5
            // 
            this.setStateActivity5.Name = "setStateActivity5";
            this.setStateActivity5.TargetStateName = "StateEnd";
            // 
            // handleExternalEventActivity4
            // 
            this.handleExternalEventActivity4.EventName = "OrderNext";
            this.handleExternalEventActivity4.InterfaceType = typeof(TELRAVIK.ZENSANIA.Business.Workflow.Order.IOrderService);
            this.handleExternalEventActivity4.Name = "handleExternalEventActivity4";
            // 
            // setStateActivity4
            // 
            this.setStateActivity4.Name = "setStateActivity4";
            this.setStateActivity4.TargetStateName = "StateInitial";
            // 
            // handleExternalEventActivity3
            // 
            this.handleExternalEventActivity3.EventName = "OrderReject";
            this.handleExternalEventActivity3.InterfaceType = typeof(TELRAVIK.ZENSANIA.Business.Workflow.Order.IOrderService);
            this.handleExternalEventActivity3.Name = "handleExternalEventActivity3";
            // 
            // setStateActivity3
            // 
            this.setStateActivity3.Name = "setStateActivity3";
            this.setStateActivity3.TargetStateName = "StateEnd";
            // 
            // handleExternalEventActivity2
            // 
            this.handleExternalEventActivity2.EventName = "OrderNext";
            this.handleExternalEventActivity2.InterfaceType = typeof(TELRAVIK.ZENSANIA.Business.Workflow.Order.IOrderService);
            this.handleExternalEventActivity2.Name = "handleExternalEventActivity2";
            // 
            // ifElseActivity1
            // 
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity1);
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity2);
            this.ifElseActivity1.Name = "ifElseActivity1";
            // 
            // handleExternalEventActivity1
            // 
            this.handleExternalEventActivity1.EventName = "OrderInitial";
            this.handleExternalEventActivity1.InterfaceType = typeof(TELRAVIK.ZENSANIA.Business.Workflow.Order.IOrderService);
            this.handleExternalEventActivity1.Name = "handleExternalEventActivity1";
            // 
            // eventReject2
            // 
            this.eventReject2.Activities.Add(this.handleExternalEventActivity5);
            this.eventReject2.Activities.Add(this.setStateActivity6);
            this.eventReject2.Name = "eventReject2";
            // 
            // eventAccept2
            // 
            this.eventAccept2.Activities.Add(this.handleExternalEventActivity4);
            this.eventAccept2.Activities.Add(this.setStateActivity5);
            this.eventAccept2.Name = "eventAccept2";
            // 
            // eventReject1
            // 
            this.eventReject1.Activities.Add(this.handleExternalEventActivity3);
            this.eventReject1.Activities.Add(this.setStateActivity4);
            this.eventReject1.Name = "eventReject1";
            // 
            // eventAccept1
            // 
            this.eventAccept1.Activities.Add(this.handleExternalEventActivity2);
            this.eventAccept1.Activities.Add(this.setStateActivity3);
            this.eventAccept1.Name = "eventAccept1";
            // 
            // eventSubmit
            // 
            this.eventSubmit.Activities.Add(this.handleExternalEventActivity1);
            this.eventSubmit.Activities.Add(this.ifElseActivity1);
            this.eventSubmit.Name = "eventSubmit";
            // 
            // StateEnd
            // 
            this.StateEnd.Name = "StateEnd";
            // 
            // State_jdoe
            // 
            this.State_jdoe.Activities.Add(this.eventAccept2);
            this.State_jdoe.Activities.Add(this.eventReject2);
            this.State_jdoe.Name = "State_jdoe";
            // 
            // State_assure
            // 
            this.State_assure.Activities.Add(this.eventAccept1);
            this.State_assure.Activities.Add(this.eventReject1);
            this.State_assure.Name = "State_assure";
            // 
            // StateInitial
            // 
            this.StateInitial.Activities.Add(this.eventSubmit);
            this.StateInitial.Name = "StateInitial";
            // 
            // OrderApprovalFlow
            // 
            this.Activities.Add(this.StateInitial);
            this.Activities.Add(this.State_assure);
            this.Activities.Add(this.State_jdoe);
            this.Activities.Add(this.StateEnd);
            this.CompletedStateName = "StateEnd";
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "StateInitial";
            this.Name = "OrderApprovalFlow";
            this.CanModifyActivities = false;
        }
        
        #endregion

        private StateActivity State_assure;
        private StateActivity State_jdoe;
        private StateActivity StateEnd;
        private EventDrivenActivity eventSubmit;
        private HandleExternalEventActivity handleExternalEventActivity1;
        private SetStateActivity setStateActivity2;
        private SetStateActivity setStateActivity1;
        private IfElseBranchActivity ifElseBranchActivity2;
        private IfElseBranchActivity ifElseBranchActivity1;
        private IfElseActivity ifElseActivity1;
        private EventDrivenActivity eventReject2;
        private EventDrivenActivity eventAccept2;
        private EventDrivenActivity eventReject1;
        private EventDrivenActivity eventAccept1;
        private SetStateActivity setStateActivity3;
        private HandleExternalEventActivity handleExternalEventActivity2;
        private SetStateActivity setStateActivity4;
        private HandleExternalEventActivity handleExternalEventActivity3;
        private SetStateActivity setStateActivity6;
        private HandleExternalEventActivity handleExternalEventActivity5;
        private SetStateActivity setStateActivity5;
        private HandleExternalEventActivity handleExternalEventActivity4;
        private StateActivity StateInitial;
    }
}
