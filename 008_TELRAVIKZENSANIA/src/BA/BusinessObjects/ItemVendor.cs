/*
 * Holds one vendor's terms for an item: order quantity limits, an average order day count, a price
 * with its currency code and a primary flag, plus references to the owning Entity, the vendor
 * Entity, the Item and the StdItem. Every property is a virtual get/set pair with no checks. It is
 * serializable and derives from BusinessBase with an Int32 type argument. GetHashCode hashes a
 * string made from the type name and the scalar fields and dates; none of the object references
 * feed it.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemVendor : BusinessBase<Int32>
    {
        #region Member Variables

        private decimal? _minOrderQty = null;
        private decimal? _maxOrderQty = null;
        private int? _avgOrderDay = null;
        private decimal? _vendorPrice = null;
        /// <summary>
        /// CurrencyCode and IsPrimary have no initializer, so a new instance reads null from both
        /// until they are set.
        /// </summary>
        private string _currencyCode;
        private string _isPrimary;
        private Entity _entity;
        /// <summary>
        /// Entity and VendorEntity are two separate references; they can point at different objects
        /// or the same one, and nothing here relates them.
        /// </summary>
        private Entity _vendorEntity;
        private Item _item;
        private StdItem _stdItem;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;

        #endregion

        #region Constructor

        public ItemVendor()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Null values append nothing and no separator is used, so AvgOrderDay 3 with VendorPrice
        /// 45 and AvgOrderDay 34 with VendorPrice 5 both give "345" at that point and hash the
        /// same.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_minOrderQty);
            sb.Append(_maxOrderQty);
            sb.Append(_avgOrderDay);
            sb.Append(_vendorPrice);
            sb.Append(_currencyCode);
            sb.Append(_isPrimary);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

		#region Public Properties

        public virtual decimal? MinOrderQty
        {
            get
            {
                return _minOrderQty;
            }
            set
            {
                _minOrderQty = value;
            }
        }

        public virtual decimal? MaxOrderQty
        {
            get
            {
                return _maxOrderQty;
            }
            set
            {
                _maxOrderQty = value;
            }
        }

        public virtual int? AvgOrderDay
        {
            get
            {
                return _avgOrderDay;
            }
            set
            {
                _avgOrderDay = value;
            }
        }

        /// <summary>
        /// Stored as a bare decimal; the currency is held separately in CurrencyCode and nothing
        /// here converts the price or checks it against that code.
        /// </summary>
        public virtual decimal? VendorPrice
        {
            get
            {
                return _vendorPrice;
            }
            set
            {
                _vendorPrice = value;
            }
        }

        public virtual string CurrencyCode
        {
            get
            {
                return _currencyCode;
            }
            set
            {
                _currencyCode = value;
            }
        }

        /// <summary>
        /// A string rather than a bool; no allowed values are enforced, and nothing here stops
        /// several ItemVendor objects for the same item from holding the same value.
        /// </summary>
        public virtual string IsPrimary
        {
            get
            {
                return _isPrimary;
            }
            set
            {
                _isPrimary = value;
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
        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        public virtual Entity VendorEntity
        {
            get { return _vendorEntity; }
            set { _vendorEntity = value; }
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
