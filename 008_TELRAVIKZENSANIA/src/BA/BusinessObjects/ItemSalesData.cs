/*
 * Holds sales settings for an item within an entity: price, selling unit code, group code, a sales
 * date window and order quantity limits, each behind a virtual get/set property. Setters store
 * values without checks, so nothing here keeps BeginSalesDate before EndSalesDate or MinOrderQty
 * at or below MaxOrderQty. It is serializable and derives from BusinessBase with an Int32 type
 * argument. GetHashCode turns every field except the two User references into one string and
 * hashes it.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemSalesData : BusinessBase<Int32>
    {
        #region Member Variables
        /// <summary>
        /// EntityID and SDGroupCode are non-nullable ints and read 0 on a new instance, while the
        /// IDs, price, dates and quantity limits start null.
        /// </summary>
        private int _entityID;
        private int? _stdItemID = null;
        private int? _itemID = null;
        private decimal? _listPrice = null;
        private string _sellingUMCode = string.Empty;
        /// <summary>
        /// The sales window dates are nullable; a null date appends nothing in GetHashCode.
        /// </summary>
        private DateTime? _beginSalesDate = null;
        private int _sdGroupCode;
        private DateTime? _endSalesDate = null;
        private decimal? _minOrderQty = null;
        private decimal? _maxOrderQty = null;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;

        #endregion

        #region Constructor

        public ItemSalesData()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// The type name comes first, so a class with a different full name gets different input
        /// even for equal field text. Values are joined with no separator: EntityID 1 with
        /// StdItemID 23 and EntityID 12 with StdItemID 3 both yield "123" at that point. Decimal
        /// text keeps scale, so ListPrice 5.00m and 5m hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_entityID);
            sb.Append(_stdItemID);
            sb.Append(_itemID);
            sb.Append(_listPrice);
            sb.Append(_sellingUMCode);
            sb.Append(_beginSalesDate);
            sb.Append(_sdGroupCode);
            sb.Append(_endSalesDate);
            sb.Append(_minOrderQty);
            sb.Append(_maxOrderQty);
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
        /// Nullable, so null and 0 are distinct states here and give different hash text, an empty
        /// append versus "0".
        /// </summary>
        public virtual decimal? ListPrice
        {
            get
            {
                return _listPrice;
            }
            set
            {
                _listPrice = value;
            }
        }

        /// <summary>
        /// Starts as an empty string; a null assigned later appends the same nothing in GetHashCode
        /// as the empty default.
        /// </summary>
        public virtual string SellingUMCode
        {
            get
            {
                return _sellingUMCode;
            }
            set
            {
                _sellingUMCode = value;
            }
        }

        public virtual int SDGroupCode
        {
            get
            {
                return _sdGroupCode;
            }
            set
            {
                _sdGroupCode = value;
            }
        }

        public virtual DateTime? BeginSalesDate
        {
            get
            {
                return _beginSalesDate;
            }
            set
            {
                _beginSalesDate = value;
            }
        }

        public virtual DateTime? EndSalesDate
        {
            get
            {
                return _endSalesDate;
            }
            set
            {
                _endSalesDate = value;
            }
        }

        /// <summary>
        /// No check ties this to MaxOrderQty; either can be set alone or left null.
        /// </summary>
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
        #endregion

    }
}
