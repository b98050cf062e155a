/*
 * Holds warehouse handling settings for an item within an entity: inventory and pick codes, a unit
 * code, a group and three control flags, together with references to the Entity, Item and StdItem.
 * All properties are virtual get/set pairs with no checks. It is serializable and derives from
 * BusinessBase with an Int32 type argument. GetHashCode hashes one string built from the type name
 * and the scalar fields and dates.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemWarehouseData : BusinessBase<Int32>
    {
        #region Member Variables
        /// <summary>
        /// EntityID, StdItemID and ItemID are kept as plain values alongside the Entity, Item and
        /// StdItem references; setting one does not update the other, so the ID and the object can
        /// disagree.
        /// </summary>
        private int _entityID;
        private Entity _entity;
        private Item _item;
        private StdItem _stdItem;
        private int? _stdItemID = null;
        private int? _itemID = null;
        /// <summary>
        /// InvManageType and PickMethod are explicitly zero-initialised, the same as the int
        /// default; WMGroup also reads 0 until set.
        /// </summary>
        private int _invManageType = 0;
        private int _pickMethod = 0;
        private string _invUMCode = string.Empty;
        private int _wMGroup;
        private long? _storageAreaID = null;
        private string _locationCode;
        /// <summary>
        /// The three control flags start as empty strings; they are strings rather than bools, and
        /// no value set is enforced.
        /// </summary>
        private string _isLotControl = string.Empty;
        private string _isSerialControl = string.Empty;
        private string _isBatchControl = string.Empty;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;

        #endregion

        #region Constructor

        public ItemWarehouseData()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Values are joined with no separator, so IsLotControl "" with IsSerialControl "X" gives
        /// the same text as IsLotControl "X" with IsSerialControl "", and the same hash. The
        /// Entity, Item and StdItem references and the two users are not included.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_entityID);
            sb.Append(_stdItemID);
            sb.Append(_itemID);
            sb.Append(_invManageType);
            sb.Append(_pickMethod);
            sb.Append(_invUMCode);
            sb.Append(_wMGroup);
            sb.Append(_storageAreaID);
            sb.Append(_locationCode);
            sb.Append(_isLotControl);
            sb.Append(_isSerialControl);
            sb.Append(_isBatchControl);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }
        #region Public Properties

        public virtual int EntityID
        {
            get
            {
                return _entityID;
            }
            set
            {
                _entityID = value;
            }
        }
        public virtual int? StdItemID
        {
            get
            {
                return _stdItemID;
            }
            set
            {
                _stdItemID = value;
            }
        }

        public virtual int? ItemID
        {
            get
            {
                return _itemID;
            }
            set
            {
                _itemID = value;
            }
        }

        /// <summary>
        /// No range is checked; any int is stored.
        /// </summary>
        public virtual int InvManageType
        {
            get
            {
                return _invManageType;
            }
            set
            {
                _invManageType = value;
            }
        }

        public virtual int PickMethod
        {
            get
            {
                return _pickMethod;
            }
            set
            {
                _pickMethod = value;
            }
        }

        /// <summary>
        /// Starts empty; only this code string is held, with no link to a unit object.
        /// </summary>
        public virtual string InvUMCode
        {
            get
            {
                return _invUMCode;
            }
            set
            {
                _invUMCode = value;
            }
        }

        public virtual int WMGroup
        {
            get
            {
                return _wMGroup;
            }
            set
            {
                _wMGroup = value;
            }
        }

        public virtual string IsLotControl
        {
            get
            {
                return _isLotControl;
            }
            set
            {
                _isLotControl = value;
            }
        }

        public virtual string IsSerialControl
        {
            get
            {
                return _isSerialControl;
            }
            set
            {
                _isSerialControl = value;
            }
        }

        public virtual string IsBatchControl
        {
            get
            {
                return _isBatchControl;
            }
            set
            {
                _isBatchControl = value;
            }
        }

        public virtual User CreatedUser
        {
            get
            {
                return _createdUser;
            }
            set
            {
                _createdUser = value;
            }
        }

        public virtual User UpdatedUser
        {
            get
            {
                return _updatedUser;
            }
            set
            {
                _updatedUser = value;
            }
        }

        public virtual DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                _createdDate = value;
            }
        }

        public virtual DateTime UpdatedDate
        {
            get
            {
                return _updatedDate;
            }
            set
            {
                _updatedDate = value;
            }
        }

        public virtual byte[] Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
        /// <summary>
        /// These references are not copied; the getter returns the same instance that was set, and
        /// they are left out of GetHashCode.
        /// </summary>
        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        public virtual Item Item
        {
            get { return _item; }
            set { _item = value; }
        }
        public virtual StdItem StdItem
        {
            get { return _stdItem; }
            set { _stdItem = value; }
        }
        #endregion

    }
}
