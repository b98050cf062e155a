/*
 * Holds one city row as a serializable object that derives from BusinessBase<Int32>. It keeps
 * codes, a name, a nullable 64-bit ParentCityCode and the nullable Lft and Rgt values behind
 * virtual properties. Unlike Category, it declares no logical identity. GetHashCode builds its
 * value from the type name and every field of the class, in declaration order.
 */
using System;
using System.Text;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using NHibernate;

// This is a business based table file

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// City
    /// City
    /// </summary>
    [Serializable]
    public class City : BusinessBase<Int32>
    {
        #region Fields And Properties

        private String _cityCode = String.Empty;

        private String _languageCode = String.Empty;
        private String _countryCode = String.Empty;
        private String _regionCode = String.Empty;
        /// <summary>
        /// ParentCityCode is a nullable Int64 while CityCode is a string, so matching a parent
        /// against a city needs a conversion between the two forms.
        /// </summary>
        private Nullable<Int64> _parentCityCode = null;
        private String _cityName;
        /// <summary>
        /// Lft and Rgt start null for a new city, so code that reads them must handle the no-value
        /// case.
        /// </summary>
        private Nullable<Int32> _lft = null;
        private Nullable<Int32> _rgt = null;
        private Byte[] _version;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public City()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // Nullable fields that are null append nothing. So a city with ParentCityCode null and
            // CityName "12", and one with ParentCityCode 12 and no name, both add "12" at that
            // point.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_cityCode);
            
            sb.Append(_languageCode);
            
            sb.Append(_countryCode);
            
            sb.Append(_regionCode);
            
            sb.Append(_parentCityCode);
            
            sb.Append(_cityName);
            
            sb.Append(_lft);
            
            sb.Append(_rgt);
            
            // Only whether Version is null affects the hash, because a byte array appends its type
            // name and not its bytes.
            sb.Append(_version);
            
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// CityCode
        /// </summary>
        public virtual String CityCode
        {
            get { return _cityCode; }
            set { _cityCode = value;}
        }
        /// <summary>
        /// LanguageCode
        /// </summary>
        public virtual String LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value;}
        }
        /// <summary>
        /// CountryCode
        /// </summary>
        public virtual String CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value;}
        }
        /// <summary>
        /// RegionCode
        /// </summary>
        public virtual String RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value;}
        }
        /// <summary>
        /// ParentCityCode
        /// </summary>
        public virtual Nullable<Int64> ParentCityCode
        {
            get { return _parentCityCode; }
            set { _parentCityCode = value;}
        }
        /// <summary>
        /// CityName
        /// </summary>
        public virtual String CityName
        {
            get { return _cityName; }
            set { _cityName = value;}
        }
        /// <summary>
        /// Lft
        /// </summary>
        public virtual Nullable<Int32> Lft
        {
            get { return _lft; }
            set { _lft = value;}
        }
        /// <summary>
        /// Rgt
        /// </summary>
        public virtual Nullable<Int32> Rgt
        {
            get { return _rgt; }
            set { _rgt = value;}
        }
        /// <summary>
        /// Version
        /// </summary>
        public virtual Byte[] Version
        {
            get { return _version; }
            set { _version = value;}
        }
        #endregion

    }
}
