/*
 * Holds one storage location: code and description, optional dimensions and maximum weight with
 * their unit codes, a volume, status and ordering ints, a set of string flags, four segment
 * strings and pick and put-away priorities, plus references to its LocationType and Warehouse.
 * Every property is a virtual get/set pair that stores the value unchecked. It is serializable and
 * derives from BusinessBase with an Int32 type argument. GetHashCode hashes one string built from
 * the type name and all scalar fields and dates, leaving out the LocationType, Warehouse and User
 * references.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class Location : BusinessBase<Int32>
    {

        #region Member Variables

        /// <summary>
        /// LocationCode and LocationDesc have no initializer and read null until set; nothing here
        /// checks the code against the LocationCodeStructure of the linked LocationType.
        /// </summary>
        private string _locationCode;

        private string _locationDesc;
        /// <summary>
        /// Length, Width and Height are nullable here, whereas LocationType stores them as
        /// non-nullable decimals, so a location can leave a dimension unset while its type always
        /// has a value, 0 by default.
        /// </summary>
        private decimal? _length = null;
        private decimal? _width = null;
        private decimal? _height = null;
        /// <summary>
        /// Each unit code sits right after a measure in declaration and hash order: UMCode1 after
        /// the three dimensions, UMCode2 after Volume, UMCode3 after MaxWeight. The code does not
        /// link them, so no conversion or check happens on set.
        /// </summary>
        private string _uMCode1 = string.Empty;
        /// <summary>
        /// Volume is non-nullable and stored on its own; nothing here computes it from Length,
        /// Width and Height, so a location of 2 by 3 by 4 keeps whatever Volume was set, 0 if none.
        /// </summary>
        private decimal _volume;
        private string _uMCode2 = string.Empty;
        private decimal? _maxWeight = null;
        private string _uMCode3 = string.Empty;
        /// <summary>
        /// Status and TakeOrder read 0 until set; no range is checked.
        /// </summary>
        private int _status;
        private int _takeOrder;
        private string _aTP;
        private string _net;
        /// <summary>
        /// These flags start as empty strings, while ATP and Net have no initializer and start
        /// null; both states append nothing in GetHashCode.
        /// </summary>
        private string _distinctItemFlag = string.Empty;
        private string _distinctLotNoFlag = string.Empty;
        private string _crossDockFlag = string.Empty;
        private string _checkCode =  string.Empty;
        /// <summary>
        /// The four segments have no initializer and read null; they are stored separately from
        /// LocationCode, and nothing here joins them into it or splits it into them.
        /// </summary>
        private string _segment1;
        private string _segment2;
        private string _segment3;
        private string _segment4;
        private string _shippingDockFlag =  string.Empty;
        /// <summary>
        /// Nullable priorities; a null priority appends nothing, so PickPriority null with
        /// PutAwayPriority 12 and PickPriority 1 with PutAwayPriority 2 produce the same hash text.
        /// </summary>
        private int? _pickPriority;
        private int? _putAwayPriority;
        /// <summary>
        /// The field names differ from their properties: LocationType and Warehouse at the end of
        /// the class read and write these two fields.
        /// </summary>
        private LocationType _locationTypeLocationType;
        private Warehouse _warehouseWarehouse;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;

        #endregion

        #region Constructor

        public Location()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Appends 28 values after the type name in declaration order with no separators. Decimal
        /// text keeps scale, so Volume 1.0m and 1m hash differently although they compare equal.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_locationCode);
            sb.Append(_locationDesc);
            sb.Append(_length);
            sb.Append(_width);
            sb.Append(_height);
            sb.Append(_uMCode1);
            sb.Append(_volume);
            sb.Append(_uMCode2);
            sb.Append(_maxWeight);
            sb.Append(_uMCode3);
            sb.Append(_status);
            sb.Append(_takeOrder);
            sb.Append(_aTP);
            sb.Append(_net);
            sb.Append(_distinctItemFlag);
            sb.Append(_distinctLotNoFlag);
            sb.Append(_crossDockFlag);
            sb.Append(_checkCode);
            sb.Append(_segment1);
            sb.Append(_segment2);
            sb.Append(_segment3);
            sb.Append(_segment4);
            sb.Append(_shippingDockFlag);
            sb.Append(_pickPriority);
            sb.Append(_putAwayPriority);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }
        #region Public Properties

        public virtual string LocationCode
        {
            get
            {
                return _locationCode;
            }
            set
            {
                _locationCode = value;
            }
        }

        public virtual string LocationDesc
        {
            get
            {
                return _locationDesc;
            }
            set
            {
                _locationDesc = value;
            }
        }

        public virtual decimal? Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;
            }
        }

        public virtual decimal? Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public virtual decimal? Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public virtual string UMCode1
        {
            get
            {
                return _uMCode1;
            }
            set
            {
                _uMCode1 = value;
            }
        }

        public virtual decimal Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
            }
        }

        public virtual string UMCode2
        {
            get
            {
                return _uMCode2;
            }
            set
            {
                _uMCode2 = value;
            }
        }

        public virtual decimal? MaxWeight
        {
            get
            {
                return _maxWeight;
            }
            set
            {
                _maxWeight = value;
            }
        }

        public virtual string UMCode3
        {
            get
            {
                return _uMCode3;
            }
            set
            {
                _uMCode3 = value;
            }
        }

        public virtual int Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public virtual int TakeOrder
        {
            get
            {
                return _takeOrder;
            }
            set
            {
                _takeOrder = value;
            }
        }

        public virtual string ATP
        {
            get
            {
                return _aTP;
            }
            set
            {
                _aTP = value;
            }
        }

        public virtual string Net
        {
            get
            {
                return _net;
            }
            set
            {
                _net = value;
            }
        }

        public virtual string DistinctItemFlag
        {
            get
            {
                return _distinctItemFlag;
            }
            set
            {
                _distinctItemFlag = value;
            }
        }

        public virtual string DistinctLotNoFlag
        {
            get
            {
                return _distinctLotNoFlag;
            }
            set
            {
                _distinctLotNoFlag = value;
            }
        }

        public virtual string CrossDockFlag
        {
            get
            {
                return _crossDockFlag;
            }
            set
            {
                _crossDockFlag = value;
            }
        }

        /// <summary>
        /// Starts as an empty string and is stored as given; nothing in this class computes or
        /// verifies it.
        /// </summary>
        public virtual string CheckCode
        {
            get
            {
                return _checkCode;
            }
            set
            {
                _checkCode = value;
            }
        }

        public virtual string Segment1
        {
            get
            {
                return _segment1;
            }
            set
            {
                _segment1 = value;
            }
        }

        public virtual string Segment2
        {
            get
            {
                return _segment2;
            }
            set
            {
                _segment2 = value;
            }
        }

        public virtual string Segment3
        {
            get
            {
                return _segment3;
            }
            set
            {
                _segment3 = value;
            }
        }

        public virtual string Segment4
        {
            get
            {
                return _segment4;
            }
            set
            {
                _segment4 = value;
            }
        }

        public virtual string ShippingDockFlag
        {
            get
            {
                return _shippingDockFlag;
            }
            set
            {
                _shippingDockFlag = value;
            }
        }

        public virtual int? PickPriority
        {
            get
            {
                return _pickPriority;
            }
            set
            {
                _pickPriority = value;
            }
        }

        public virtual int? PutAwayPriority
        {
            get
            {
                return _putAwayPriority;
            }
            set
            {
                _putAwayPriority = value;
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
        /// The same array instance is stored and returned, so changes made through the returned
        /// array show in this object.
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
        /// <summary>
        /// Assigning a LocationType here does not add this Location to that type's BaLocations
        /// list, and that list's contents do not set this property.
        /// </summary>
        public virtual LocationType LocationType
        {
            get { return _locationTypeLocationType; }
            set { _locationTypeLocationType = value; }
        }
        /// <summary>
        /// Stored independently of LocationType.Warehouse; nothing here keeps a location's
        /// warehouse equal to its type's warehouse.
        /// </summary>
        public virtual Warehouse Warehouse
        {
            get { return _warehouseWarehouse; }
            set { _warehouseWarehouse = value; }
        }
		#endregion

    }
}
