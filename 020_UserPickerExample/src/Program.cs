using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.Workflow.Activity;

namespace TELRAVIK.ZENSANIA.UserPickerExample
{
    /// <summary>
    /// Does the workflow designer's part for the user picker: an ApproveState inside a state machine owned by the
    /// entity given as argument (default 1), a property grid's context for it, and an editor service that shows
    /// the dialog; prints what UserListEditor returns.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            GlobalSettings.Initialize(new GlobalSettingsService());
            ZENSANIAStateMachineWorkflowActivity machine = new ZENSANIAStateMachineWorkflowActivity { OwnerBgId = args.Length > 0 ? int.Parse(args[0]) : 1 };
            ApproveState state = new ApproveState();
            machine.Activities.Add(state);

            object result = new UserListEditor().EditValue(new Context { Instance = state }, new EditorService(), state.UserSearch);
            Console.WriteLine("Result: " + (result == null ? "(none)" : result.ToString()));
        }

        private class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
            public void DropDownControl(Control control) { throw new NotSupportedException(); }
            public void CloseDropDown() { }
        }

        private class Context : ITypeDescriptorContext
        {
            public object Instance { get; set; }
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return TypeDescriptor.GetProperties(Instance)["UserSearch"]; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
            public object GetService(Type serviceType) { return null; }
        }
    }
}
