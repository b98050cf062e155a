/*
 * Holds one storage area record: its code, name, description, several text flags and codes, an
 * integer status, audit users and dates, a version array, and links to two Entity objects and a
 * Warehouse. GetHashCode hashes the type name followed by the scalar fields. The Entity, BGEntity
 * and Warehouse references, both users and the Id are left out, so changing a reference keeps the
 * hash the same.
 */
using System;

using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class StorageArea : BusinessBase<int>
    {
        /// <summary>
        /// Only the code starts as string.Empty. The other strings start as null, which appends the
        /// same way in GetHashCode.
        /// </summary>
        private System.String _storageAreaCode = string.Empty;
        private String _storageAreaName;
        private String _storageAreaDesc;
        /// <summary>
        /// ATP, Net, IsSystem and the other text fields are plain strings with no allowed values
        /// enforced here.
        /// </summary>
        private String _aTP;
        private String _net;
        private String _demandGroupCode;
        private String _isSystem;
        private Int32 _status;
        private String _levelCode;
        private User _createdUser;
        private User _updatedUser;
        private Byte[] _version;
        private Entity _entity;
        private Entity _bGEntity;
        /// <summary>
        /// The field name repeats the word, but the public property is simply Warehouse.
        /// </summary>
        private Warehouse _warehouseWarehouse;
        private System.DateTime _createdDate = new DateTime();
        private System.DateTime _updatedDate = new DateTime();

        #region persistent property methods

        /// <summary>
        /// Concatenates fields with no separator before hashing. For example, StorageAreaCode "A"
        /// with StorageAreaName "B1" gives the same text as "AB" with "1".
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.GetType().FullName);
            // The code appears first after the type name, but it is not treated as a key anywhere
            // in this class.
            builder.Append(_storageAreaCode);
            builder.Append(_storageAreaName);
            builder.Append(_storageAreaDesc);
            builder.Append(_aTP);
            builder.Append(_net);
            builder.Append(_demandGroupCode);
            builder.Append(_isSystem);
            builder.Append(_status);
            builder.Append(_levelCode);
            // The dates are formatted with the current culture, and an unset date is
            // DateTime.MinValue, not null.
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }

        public virtual System.String StorageAreaCode
        {
            get { return _storageAreaCode; }
            set { _storageAreaCode = value; }
        }

        public virtual System.String StorageAreaName
        {
            get { return _storageAreaName; }
            set { _storageAreaName = value; }
        }

        public virtual System.String StorageAreaDesc
        {
            get { return _storageAreaDesc; }
            set { _storageAreaDesc = value; }
        }

        public virtual System.String ATP
        {
            get { return _aTP; }
            set { _aTP = value; }
        }

        public virtual System.String Net
        {
            get { return _net; }
            set { _net = value; }
        }

        public virtual System.String DemandGroupCode
        {
            get { return _demandGroupCode; }
            set { _demandGroupCode = value; }
        }

        public virtual System.String IsSystem
        {
            get { return _isSystem; }
            set { _isSystem = value; }
        }

        public virtual System.Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public virtual System.String LevelCode
        {
            get { return _levelCode; }
            set { _levelCode = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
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

        #region persistent reference properties

        /// <summary>
        /// Entity and BGEntity are separate fields of the same type, and neither is included in the
        /// hash.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BGEntity
        {
            get { return _bGEntity; }
            set { _bGEntity = value; }
        }

        /// <summary>
        /// Returns and sets the field named _warehouseWarehouse. This reference is also excluded
        /// from GetHashCode.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Warehouse Warehouse
        {
            get { return _warehouseWarehouse; }
            set { _warehouseWarehouse = value; }
        }

        #endregion

    }
}
