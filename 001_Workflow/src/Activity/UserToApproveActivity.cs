/*
 * A workflow activity built on CallExternalMethodActivity whose constructor only sets the
 * activity's Name.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using TELRAVIK.ZENSANIA.Business.Factory;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.Workflow.DynamicMethod;
using TELRAVIK.ZENSANIA.Workflow.Service;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public class UserToApproveActivity : CallExternalMethodActivity
    {
        public UserToApproveActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DebuggerNonUserCode lets the debugger step over this method, so stepping into the
        /// constructor skips the name assignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UserToApproveActivity";
        }
    }
}
