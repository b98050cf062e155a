/*
 * Holds one location type: code and name, fixed dimensions, volume and maximum weight with three
 * unit codes, two limit flags and a location code structure string, plus a Warehouse reference and
 * a list of Location objects. Every property is a virtual get/set pair with no checks. It is
 * serializable and derives from BusinessBase with an Int32 type argument. GetHashCode hashes a
 * string from the type name and the scalar fields and dates; the Warehouse, the users and the
 * location list are not part of it, so adding locations leaves the hash unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class LocationType : BusinessBase<Int32>
    {

        #region Member Variables

        /// <summary>
        /// LocationTypeCode starts as an empty string while LocationTypeName has no initializer and
        /// starts null.
        /// </summary>
        private string _locationTypeCode = string.Empty;

        private string _locationTypeName;
        /// <summary>
        /// All measures are non-nullable decimals and read 0 on a new instance; Volume is stored on
        /// its own and not derived from the dimensions, so 2 by 3 by 4 does not make it 24.
        /// </summary>
        private decimal _length;
        private decimal _width;
        private decimal _height;
        private string _uMCode1 = string.Empty;
        private decimal _volume;
        private string _uMCode2 = string.Empty;
        private decimal _maxWeight;
        private string _uMCode3 = string.Empty;
        /// <summary>
        /// The limit flags start empty and are held as strings; nothing here applies them to the
        /// dimensions, the weight or any Location.
        /// </summary>
        private string _limitedDimensionFlag = string.Empty;
        private string _limitedWeightFlag = string.Empty;
        /// <summary>
        /// Stored as text only; no Location code is checked against it in this class.
        /// </summary>
        private string _locationCodeStructure = string.Empty;
        private Warehouse _warehouseWarehouse;
        private User _createdUser;
        private DateTime _createdDate;
        private User _updatedUser;
        private DateTime _updatedDate;
        private byte[] _version;
        /// <summary>
        /// Starts as an empty List, so BaLocations returns a usable list on a new instance; the
        /// setter replaces the whole list and accepts null.
        /// </summary>
        private IList<Location> _baLocations = new List<Location>();
        #endregion

        #region Constructor

        public LocationType()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Values follow one another with no separator, so Length 1 with Width 23 and Length 12
        /// with Width 3 both yield "123" at that point. A decimal keeps its scale in text, so
        /// MaxWeight 50.0m and 50m hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

      
            sb.Append(_locationTypeCode);
            sb.Append(_locationTypeName);
            sb.Append(_length);
            sb.Append(_width);
            sb.Append(_height);
            sb.Append(_uMCode1);
            sb.Append(_volume);
            sb.Append(_uMCode2);
            sb.Append(_maxWeight);
            sb.Append(_uMCode3);
            sb.Append(_limitedDimensionFlag);
            sb.Append(_limitedWeightFlag);
            sb.Append(_locationCodeStructure);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }
        #region Public Properties

        public virtual string LocationTypeCode
        {
            get
            {
                return _locationTypeCode;
            }
            set
            {
                _locationTypeCode = value;
            }
        }

        public virtual string LocationTypeName
        {
            get
            {
                return _locationTypeName;
            }
            set
            {
                _locationTypeName = value;
            }
        }

        public virtual decimal Length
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

        public virtual decimal Width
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

        public virtual decimal Height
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

        public virtual decimal MaxWeight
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

        public virtual string LimitedDimensionFlag
        {
            get
            {
                return _limitedDimensionFlag;
            }
            set
            {
                _limitedDimensionFlag = value;
            }
        }

        public virtual string LimitedWeightFlag
        {
            get
            {
                return _limitedWeightFlag;
            }
            set
            {
                _limitedWeightFlag = value;
            }
        }

        public virtual string LocationCodeStructure
        {
            get
            {
                return _locationCodeStructure;
            }
            set
            {
                _locationCodeStructure = value;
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
        /// Not linked to the Warehouse of any Location in BaLocations; each is set on its own.
        /// </summary>
        public virtual Warehouse Warehouse
        {
            get { return _warehouseWarehouse; }
            set { _warehouseWarehouse = value; }
        }
        /// <summary>
        /// The getter hands out the held list itself, not a copy, so adding or removing through it
        /// changes this object's list directly; a Location added here does not get its LocationType
        /// set.
        /// </summary>
        public virtual IList<Location> BaLocations
        {
            get { return _baLocations; }
            set { _baLocations = value; }
        }
        #endregion

    }
}
