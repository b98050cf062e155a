/*
 * Holds one package record for a standard item: the owning item's id, two integer container
 * values, audit users and dates, and a version array. GetHashCode builds a text from the scalar
 * fields and returns its hash, leaving out the Id and both users.
 */
using System;

using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class StdItemPackage : BusinessBase<int>
    {
        /// <summary>
        /// Stores the owning item's id as a plain number, not as a StdItem reference, and it starts
        /// at zero.
        /// </summary>
        private Int32 _stdItemID;
        private Int32 _containerType;
        private Int32 _containerID;
        private User _updatedUser;
        private User _createdUser;
        private Byte[] _version;
        private System.DateTime _createdDate = new DateTime();
        private System.DateTime _updatedDate = new DateTime();

        #region persistent property methods

        /// <summary>
        /// Joins the type name and the listed fields with no separator, so ids 1 and 23 give the
        /// same text as ids 12 and 3.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_containerType);
            builder.Append(_containerID);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            // Adds only the array's type name when Version is set and nothing when it is null,
            // never the bytes.
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }

        /// <summary>
        /// A plain int with no check that a StdItem with this id exists.
        /// </summary>
        public virtual System.Int32 StdItemID
        {
            get { return _stdItemID; }
            set { _stdItemID = value; }
        }

        public virtual System.Int32 ContainerType
        {
            get { return _containerType; }
            set { _containerType = value; }
        }

        public virtual System.Int32 ContainerID
        {
            get { return _containerID; }
            set { _containerID = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public virtual System.DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public virtual System.DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        public virtual System.Byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
