/*
 * Holds one record of planning values for an item as plain fields behind virtual get/set
 * properties, with no validation and no logic linking one value to another. The class is
 * serializable and derives from the framework's BusinessBase with an Int32 type argument. Its only
 * behaviour is GetHashCode, which turns most field values into one string and hashes that string,
 * so the hash changes whenever any of those fields is set. No call order is required; any property
 * can be read or written at any time.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemPlanningData : BusinessBase<Int32>
    {
        #region Member Variables
        /// <summary>
        /// EntityID, ReplenishType and the two dates are non-nullable, so a new instance reads 0 or
        /// DateTime.MinValue for them rather than null; the nullable quantities and day counts
        /// start as null.
        /// </summary>
        private int _entityID;
        private int? _itemID = null;
        private int? _stdItemID = null;
        private decimal? _maxStockQty = null;
        private decimal? _minStockQty = null;
        private int _replenishType;
        private decimal? _safetyStock = null;
        private int? _safetyDay = null;
        private int? _leadTime = null;
        private int? _orderCycleTime = null;
        private decimal? _coverageRate = null;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        /// <summary>
        /// SellingRate and the two User references are stored but not appended in GetHashCode, so
        /// changing them leaves the hash as it was.
        /// </summary>
        private decimal? _sellingRate;
        private byte[] _version;
        #endregion
        #region Constructor

        public ItemPlanningData():base()
        {
        }

        #endregion

        /// <summary>
        /// Starts with the full type name, then appends each listed field with no separator and
        /// hashes the result. A null nullable value appends nothing, so ItemID null with StdItemID
        /// 7 gives the same text as ItemID 7 with StdItemID null. Decimals keep their scale in
        /// text, so MaxStockQty 10.0m and 10m produce different strings and hashes although they
        /// compare equal.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_entityID);
            sb.Append(_itemID);
            sb.Append(_stdItemID);
            sb.Append(_maxStockQty);
            sb.Append(_minStockQty);
            sb.Append(_replenishType);
            sb.Append(_safetyStock);
            sb.Append(_safetyDay);
            sb.Append(_leadTime);
            sb.Append(_orderCycleTime);
            sb.Append(_coverageRate);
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

        public virtual decimal? MaxStockQty
        {
            get
            {
                return _maxStockQty;
            }
            set
            {
                _maxStockQty = value;
            }
        }

        public virtual decimal? SellingRate
        {
            get
            {
                return _sellingRate;
            }
            set
            {
                _sellingRate = value;
            }
        }

        public virtual decimal? MinStockQty
        {
            get
            {
                return _minStockQty;
            }
            set
            {
                _minStockQty = value;
            }
        }

        /// <summary>
        /// Stored as a plain int; no range or allowed set of values is checked here.
        /// </summary>
        public virtual int ReplenishType
        {
            get
            {
                return _replenishType;
            }
            set
            {
                _replenishType = value;
            }
        }

        public virtual decimal? SafetyStock
        {
            get
            {
                return _safetyStock;
            }
            set
            {
                _safetyStock = value;
            }
        }

        public virtual int? SafetyDay
        {
            get
            {
                return _safetyDay;
            }
            set
            {
                _safetyDay = value;
            }
        }

        /// <summary>
        /// LeadTime and OrderCycleTime keep null as given and apply no range check, so zero or
        /// negative counts are accepted.
        /// </summary>
        public virtual int? LeadTime
        {
            get
            {
                return _leadTime;
            }
            set
            {
                _leadTime = value;
            }
        }

        public virtual int? OrderCycleTime
        {
            get
            {
                return _orderCycleTime;
            }
            set
            {
                _orderCycleTime = value;
            }
        }

        public virtual decimal? CoverageRate
        {
            get
            {
                return _coverageRate;
            }
            set
            {
                _coverageRate = value;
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

        /// <summary>
        /// The array reference is stored and returned as is, so a caller that changes the returned
        /// array changes this object's value too.
        /// </summary>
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
