/*
 * Holds purchasing settings for an item together with references to its Entity, Item and StdItem
 * objects, each behind a virtual get/set property with no checks. It is serializable and derives
 * from BusinessBase with an Int32 type argument. GetHashCode builds a string from the type name
 * and the purchase codes, urgency flag, dates and version, then hashes that string; the three
 * object references and the two users are not part of it, so reassigning them keeps the hash.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemPurchaseData : BusinessBase<Int32>
    {
        #region Member Variables

        /// <summary>
        /// The two string fields start as empty strings, not null, so a new instance reads an empty
        /// PurchaseUMCode and IsUrgent until set; the setters still accept null.
        /// </summary>
        private string _purchaseUMCode = string.Empty;
        private int? _pUGroupCode = null;
        private int? _inspectionGroupCode = null;
        private string _isUrgent = string.Empty;
        private Entity _entity;
        private Item _item;
        private StdItem _stdItem;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;

        #endregion

        #region Constructor

        public ItemPurchaseData()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Fields are concatenated without separators, so PurchaseUMCode "A1" with PUGroupCode null
        /// produces the same text as PurchaseUMCode "A" with PUGroupCode 1, and therefore the same
        /// hash; an empty string and null both append nothing.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);


            sb.Append(_purchaseUMCode);
            sb.Append(_pUGroupCode);
            sb.Append(_inspectionGroupCode);
            sb.Append(_isUrgent);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #region Public Properties

        public virtual string PurchaseUMCode
        {
            get
            {
                return _purchaseUMCode;
            }
            set
            {
                _purchaseUMCode = value;
            }
        }

        public virtual int? PUGroupCode
        {
            get
            {
                return _pUGroupCode;
            }
            set
            {
                _pUGroupCode = value;
            }
        }

        public virtual int? InspectionGroupCode
        {
            get
            {
                return _inspectionGroupCode;
            }
            set
            {
                _inspectionGroupCode = value;
            }
        }

        /// <summary>
        /// Held as a string rather than a bool; no set of allowed values is enforced.
        /// </summary>
        public virtual string IsUrgent
        {
            get
            {
                return _isUrgent;
            }
            set
            {
                _isUrgent = value;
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
        /// Only the reference is held; these objects are not copied and their own state does not
        /// feed this object's hash.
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
