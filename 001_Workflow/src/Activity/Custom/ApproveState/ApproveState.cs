/*
 * Defines the approval state, a validator that flags the state when its UserSearch property is
 * unset, and a toolbox item that builds the state's default children. Dropping the item onto a
 * designer yields two kinds of child. The first is an initialization step that runs
 * SendApproveMsgActivity. The others are two event-driven branches waiting on the ApproveSuccess
 * and ApproveReject events of IApproveService. A static counter suffixes the child names so that
 * several approval states in one workflow get distinct names.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Windows.Forms.ComponentModel;
using System.Windows.Forms.Design;
using System.Workflow.ComponentModel.Compiler;
using TELRAVIK.ZENSANIA.Workflow.Service;
using System.Workflow.Runtime;
namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    [ToolboxItem(typeof(ApproveStateToolboxItem))]
    [ActivityValidator(typeof(ApproveStateValidator))]
    public partial class ApproveState : StateActivityBase
    {
        

        /// <summary>
        /// Registered as a workflow dependency property, so the value is stored on the activity and
        /// serialized with the design. The Editor attribute makes the property grid open
        /// UserListEditor to edit it.
        /// </summary>
        private static DependencyProperty UserSearchProperty = DependencyProperty.Register(
          "UserSearch", typeof(UserSearchResult), typeof(ApproveState));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [DefaultValue("")]
        [Editor(typeof(UserListEditor), typeof(UITypeEditor))]
        public UserSearchResult UserSearch
        {
            get { return ((UserSearchResult)GetValue(ApproveState.UserSearchProperty)); }
            set { SetValue(ApproveState.UserSearchProperty, value); }
        }


        public ApproveState()
        {
            InitializeComponent();
        }

        protected override void OnActivityExecutionContextLoad(IServiceProvider provider)
        {
        }

        private void InitializeComponent()
        {
            this.Name = "ApproveState";
        }
    }



    internal class ApproveStateValidator : ActivityValidator
    {
        public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection Validate(System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
        {
            ApproveState state = obj as ApproveState;
            ValidationErrorCollection errors = new ValidationErrorCollection();
            // Objects of any other type get an empty collection back, so only ApproveState
            // instances can produce this entry.
            if (state != null)
            {
                if (state.UserSearch == null)
                {
                    // The third constructor argument marks the entry as a warning rather than an
                    // error.
                    errors.Add(new ValidationError("You must give a UserSearch.", 0, true));
                }
            }
            return errors;
        }
    }

    public class ApproveStateToolboxItem : ActivityToolboxItem
    {
        /// <summary>
        /// Shared by every instance of this toolbox item for the life of the process. It starts at
        /// 1, so the first state gets Init1, ApproveSuccess1 and ApproveReject1, and the next gets
        /// Init2 and so on.
        /// </summary>
        static int Count = 1;
        protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
        {
            ApproveState create = new ApproveState();

            //Init
            StateInitializationActivity init = new StateInitializationActivity();
            init.Name = "Init" + Count.ToString();
            init.Activities.Add(new SendApproveMsgActivity());
            create.Activities.Add(init);

            //Success
            EventDrivenActivity success = new EventDrivenActivity();
            HandleExternalEventActivity successevent = new HandleExternalEventActivity();
            successevent.InterfaceType = typeof(IApproveService);
            successevent.EventName = "ApproveSuccess";
            success.Activities.Add(successevent);
            success.Name = "ApproveSuccess" + Count.ToString();
            create.Activities.Add(success);

            //Failed
            EventDrivenActivity fail = new EventDrivenActivity();
            HandleExternalEventActivity failevent = new HandleExternalEventActivity();
            failevent.InterfaceType = typeof(IApproveService);
            failevent.EventName = "ApproveReject";
            fail.Activities.Add(failevent);
            fail.Name = "ApproveReject" + Count.ToString();
            create.Activities.Add(fail);

            Count++;
            return new System.ComponentModel.IComponent[] { create };
        }
    }
}
