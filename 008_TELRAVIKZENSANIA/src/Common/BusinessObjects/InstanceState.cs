/*
 * Holds one serializable record made of a state byte array plus Status, Unlocked, Blocked, Info,
 * Modified, owner and timer values. All are exposed through virtual get/set properties with no
 * logic of their own. Most of these values are nullable, so null marks a value that was never set.
 * GetHashCode builds one string from the type name and all nine fields in declaration order, then
 * hashes it. The result therefore tracks the current values, not an identifier.
 */
using System;
using System.Text;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects
{
    [Serializable]
    public class InstanceState : BusinessBase<Guid>
    {
        private byte[] _state;
        /// <summary>
        /// Status, Unlocked and Blocked are int?, so null can be told apart from 0.
        /// </summary>
        private int? _status = default(int?);
        private int? _unlocked = default(Int32?);
        private int? _blocked = default(Int32?);
        private string _info;
        /// <summary>
        /// Unlike OwnedUntil and NextTimer, Modified is not nullable and starts at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _modified = default(DateTime);
        private Guid? _ownerID = default(Guid?);
        private DateTime? _ownedUntil = default(DateTime?);
        private DateTime? _nextTimer = default(DateTime?);

        public InstanceState()
        {
        }

        public override int GetHashCode()
        {
            // Fields are appended with no separator, and a null one adds nothing. For example,
            // Status 1 with Unlocked null and Status null with Unlocked 1 build the same text and
            // so hash alike.
            StringBuilder strHash = new StringBuilder();
            strHash.Append(this.GetType().FullName);
            strHash.Append(_state);
            strHash.Append(_status);
            strHash.Append(_unlocked);
            strHash.Append(_blocked);
            strHash.Append(_info);
            strHash.Append(_modified);
            strHash.Append(_ownerID);
            strHash.Append(_ownedUntil);
            strHash.Append(_nextTimer);
            return strHash.ToString().GetHashCode();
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

        /// <summary>
        /// Collaback states where 1-init, 2-initCommplete, 3-complete, 4-terminated, 5-suspended, 6-timeout
        /// </summary>
        public virtual int? Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Unlocked and Blocked are plain integers; no code in this class restricts them to
        /// particular values.
        /// </summary>
        public virtual int? Unlocked
        {
            get { return _unlocked; }
            set { _unlocked = value; }
        }

        public virtual int? Blocked
        {
            get { return _blocked; }
            set { _blocked = value; }
        }


        public virtual string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public virtual DateTime Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        public virtual Guid? OwnerID
        {
            get { return _ownerID; }
            set { _ownerID = value; }
        }

        public virtual DateTime? OwnedUntil
        {
            get { return _ownedUntil; }
            set { _ownedUntil = value; }
        }

        public virtual DateTime? NextTimer
        {
            get { return _nextTimer; }
            set { _nextTimer = value; }
        }
    }
}
