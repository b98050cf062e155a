/*
 * Supplies the property-grid editor for ApproveState.UserSearch. It declares a modal edit style
 * and opens SearchUserForm through the designer's editor service. The form's BgId comes from the
 * state's parent workflow. The form's result is returned only when the dialog ends with OK.
 * UserEditorObject is a user summary that displays as its full name.
 */
using System;
using System.Drawing.Design;
using TELRAVIK.ZENSANIA.Workflow.Activity;
using System.ComponentModel;
using System.Windows.Forms.Design;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public class UserEditorObject : UserSummaryDTO
    {
        public override string ToString()
        {
            return base.FullName;
        }
    }

    public class UserListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext typeDescriptorContext, IServiceProvider serviceProvider, object value)
        {
            if (typeDescriptorContext == null)
            {
                throw new ArgumentNullException("typeDescriptorContext");
            }
            if (serviceProvider == null)
            {
                throw new ArgumentNullException("serviceProvider");
            }
            _editorService = (IWindowsFormsEditorService)serviceProvider.GetService(typeof(IWindowsFormsEditorService));

            _context = typeDescriptorContext;

            SearchUserForm userSearch = new SearchUserForm();

            // Requires the edited instance to be an ApproveState placed directly in a
            // ZENSANIAStateMachineWorkflowActivity, since OwnerBgId is read from its Parent.
            ApproveState currentState = _context.Instance as ApproveState;
            ZENSANIAStateMachineWorkflowActivity stateMachine = currentState.Parent as ZENSANIAStateMachineWorkflowActivity;
            userSearch.BgId = stateMachine.OwnerBgId;
            _editorService.ShowDialog(userSearch);
            if (userSearch.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                return userSearch.Result;
            }
            else
            {
                // Returning the incoming value on Cancel leaves the property unchanged.
                return value;
            }
        }

        System.Windows.Forms.Design.IWindowsFormsEditorService _editorService;
        ITypeDescriptorContext _context;

    }
}
