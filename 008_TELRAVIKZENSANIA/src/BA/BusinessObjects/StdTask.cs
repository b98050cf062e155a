/*
 * Holds one task definition: an optional parent task id, integer type, document type and status
 * values, a code, a name, a description, an IsBottom text and a version array. GetHashCode
 * concatenates these fields after the type name and returns the string's hash, excluding the Id,
 * which has no audit fields here.
 */
using System;

using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class StdTask : BusinessBase<int>
    {
        /// <summary>
        /// Nullable, so a task can have no parent. The parent is stored as an id only, not as a
        /// StdTask reference.
        /// </summary>
        private System.Nullable<System.Int32> _parentTaskID = null;
        private Int32 _taskType;
        private System.String _taskCode = string.Empty;
        private System.String _taskName = string.Empty;
        /// <summary>
        /// DocumentTypeCode is an int despite its name, and it starts at zero like TaskType and
        /// Status.
        /// </summary>
        private Int32 _documentTypeCode;
        private String _taskDesc;
        private System.String _isBottom = string.Empty;
        private Int32 _status;
        private Byte[] _version;

        #region persistent property methods

        /// <summary>
        /// Every listed field enters the text with no separator, so changing any setter's value
        /// changes the hash of an existing instance.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.GetType().FullName);
            // A null parent id adds nothing, so a task without a parent differs only by the
            // missing digits, for example "5" versus "".
            builder.Append(_parentTaskID);
            builder.Append(_taskType);
            builder.Append(_taskCode);
            builder.Append(_taskName);
            builder.Append(_documentTypeCode);
            builder.Append(_taskDesc);
            builder.Append(_isBottom);
            builder.Append(_status);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }

        public virtual System.Nullable<System.Int32> ParentTaskID
        {
            get { return _parentTaskID; }
            set { _parentTaskID = value; }
        }

        public virtual System.Int32 TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }

        public virtual System.String TaskCode
        {
            get { return _taskCode; }
            set { _taskCode = value; }
        }

        public virtual System.String TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        public virtual System.Int32 DocumentTypeCode
        {
            get { return _documentTypeCode; }
            set { _documentTypeCode = value; }
        }

        public virtual System.String TaskDesc
        {
            get { return _taskDesc; }
            set { _taskDesc = value; }
        }

        /// <summary>
        /// Kept as a string that starts empty. No code here interprets its value.
        /// </summary>
        public virtual System.String IsBottom
        {
            get { return _isBottom; }
            set { _isBottom = value; }
        }

        public virtual System.Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public virtual System.Byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
