/*
 * Holds one serializable record with a Guid identifier, a byte array State and a Modified
 * timestamp, exposed through virtual get/set properties. GetHashCode joins the type name and the
 * current field values into one string and hashes that string. As a result, the hash changes
 * whenever any property is set.
 */
using System;
using System.Text;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects
{
    [Serializable]
    public class CompletedScope : BusinessBase<Guid>
    {
        private byte[] _state;
        /// <summary>
        /// CompletedScopeID starts as Guid.Empty and Modified as DateTime.MinValue until a caller
        /// assigns them.
        /// </summary>
        private Guid _completedScopeID = Guid.Empty;
        private DateTime _modified = default(DateTime);

        public CompletedScope()
        {
        }

        public override int GetHashCode()
        {
            // Values are appended with no separator, and a null field adds nothing to the text.
            StringBuilder strHash = new StringBuilder();
            strHash.Append(this.GetType().FullName);
            strHash.Append(_completedScopeID);
            strHash.Append(_state);
            strHash.Append(_modified);
            return strHash.ToString().GetHashCode();
        }

        /// <summary>
        /// Completed Scope unique identifier
        /// </summary>
        public virtual Guid CompletedScopeID
        {
            get { return _completedScopeID; }
            set { _completedScopeID = value; }
        }

        /// <summary>
        /// indicating the checkpointed/closed scope serialized in binary grpah,
        /// deserailazed text XML, Type assembly Type and 
        /// version
        /// </summary>
        public virtual byte[] State
        {
            get { return _state; }
            set { _state = value; }
        }

        public virtual DateTime Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }
    }
}
