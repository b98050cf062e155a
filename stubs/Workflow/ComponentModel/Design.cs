// Stand-in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel.Design), written for this project
// from its callers (001_Workflow, 002_OrderWorkflowCSharp); not Microsoft's code.
// The activities' toolbox items override ToolboxItem.CreateComponentsCore, so ToolboxItem gives them all they use.
using System.Drawing.Design;

namespace System.Workflow.ComponentModel.Design
{
    /// <summary>
    /// Empty here; WF's class also has constructors, one taking the activity's Type.
    /// </summary>
    public class ActivityToolboxItem : ToolboxItem
    {
    }
}
