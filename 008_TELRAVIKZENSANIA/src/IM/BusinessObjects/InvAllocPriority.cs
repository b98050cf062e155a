using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Summary description for InvAllocPriority.
    /// </summary>

    [System.Serializable()]
    public class InvAllocPriority : TELRAVIK.Framework.DataAccess.BusinessBase<int>, ILogicIdentity
    {
        /// <summary>
        /// ColumnName, together with the related Entity's Id, forms the logical identity returned
        /// below.
        /// </summary>
        private string _columnName = string.Empty;
        private int _sortNo;
        private string _isDescend = string.Empty;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;

        /// <summary>
        /// Constructor
        /// </summary>
        public InvAllocPriority()
        { }

        /// <summary> 
        /// Function to Get LogicIdentity
        /// </summary>
        /// <returns>Array of strings</returns>
        public virtual String[] GetLogicIdentityPropertyNames()
        {
            // These are property names held as plain strings, so renaming ColumnName, Entity or
            // Entity's Id is not caught at compile time. "Entity.Id" is a path into the related
            // object, not a field of this class.
            return new string[] {
				"Entity.Id", 
				"ColumnName",};
        }

        /// <summary> 
        /// Overrides method in order to calculate unique hashcode identifier for each entity
        /// </summary>
        /// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
        public override int GetHashCode()
        {
            // Entity is part of the logical identity but not of this hash. Priorities for
            // different entities with equal column, sort number, flag, dates and version therefore
            // hash alike. Editing SortNo or IsDescend changes the hash while the logical identity
            // stays the same.
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append(this.GetType().FullName);
            // Values are joined with no separator. Column "A1" with sort 2 and column "A" with
            // sort 12 both give "A12".
            strBuild.Append(this._columnName);
            strBuild.Append(this._sortNo);
            strBuild.Append(this._isDescend);
            strBuild.Append(this._createdDate);
            strBuild.Append(this._updatedDate);
            // The version array adds only its type name, and null adds nothing, so version bytes
            // never change the hash.
            strBuild.Append(this._version);
            return strBuild.ToString().GetHashCode();
        }

        /// <summary> 
        /// Property for ColumnName
        /// </summary>
        public virtual string ColumnName
        {
            get { return this._columnName; }
            set { this._columnName = value; }
        }

        /// <summary> 
        /// Property for SortNo
        /// </summary>
        public virtual int SortNo
        {
            get { return this._sortNo; }
            set { this._sortNo = value; }
        }

        /// <summary> 
        /// Property for IsDescend
        /// </summary>
        public virtual string IsDescend
        {
            get { return this._isDescend; }
            set { this._isDescend = value; }
        }

        /// <summary> 
        /// Property for UpdatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return this._updatedUser; }
            set { this._updatedUser = value; }
        }

        /// <summary> 
        /// Property for CreatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return this._createdUser; }
            set { this._createdUser = value; }
        }

        /// <summary> 
        /// Property for CreatedDate
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return this._createdDate; }
            set { this._createdDate = value; }
        }

        /// <summary> 
        /// Property for UpdatedDate
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return this._updatedDate; }
            set { this._updatedDate = value; }
        }

        /// <summary> 
        /// Property for Version
        /// </summary>
        public virtual byte[] Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary> 
        /// Property for Entity
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
        {
            get { return this._entity; }
            set { this._entity = value; }
        }
    }
}
