/*
 * Holds one employee address as a persistent object: an address code and name, country, region,
 * city, port and zip codes, recipient and two address lines, a status, and a reference back to its
 * Employee. Properties pass values straight to their fields, and GetHashCode derives a hash from
 * the scalar fields only.
 */
using System;
using System.Xml.Serialization;
using System.Text;


namespace TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects
{
    /// <summary>
    /// EmployeeAddress object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class EmployeeAddress : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>
    {
        #region Member Variables
        
        /// <summary>
        /// EntityID is kept as a raw integer, not an entity reference, so nothing here ties it to a
        /// loaded entity object.
        /// </summary>
        private int _entityID;
        private string _addressCode = string.Empty;
        private string _addressName;
        private string _countryCode = string.Empty;
        private string _regionCode = string.Empty;
        private string _cityCode = string.Empty;
        private string _recipient;
        private string _addressLine1;
        private string _addressLine2;
        private string _portCode = string.Empty;
        private string _zipCode = string.Empty;
        private int _status;
        private Employee _employeeEmployee;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeAddress"/> class.
        /// </summary>
        public EmployeeAddress() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // Fields are joined without separators, and the Employee reference and inherited key are
          // left out. Two addresses with equal scalar values therefore hash the same even under
          // different employees.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          // For a new address the text is the type name, "0" for EntityID and "0" for Status,
          // since the empty code strings and null strings add nothing.
          uniqValues.Append(_entityID);
          uniqValues.Append(_addressCode);
          uniqValues.Append(_addressName);
          uniqValues.Append(_countryCode);
          uniqValues.Append(_regionCode);
          uniqValues.Append(_cityCode);
          uniqValues.Append(_recipient);
          uniqValues.Append(_addressLine1);
          uniqValues.Append(_addressLine2);
          uniqValues.Append(_portCode);
          uniqValues.Append(_zipCode);
          uniqValues.Append(_status);

          // The hash moves whenever a field it reads is set, so an address must not be changed
          // while it is stored in a hash-based collection.
          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        public virtual int EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }

        public virtual string AddressCode
        {
            get { return _addressCode; }
            set { _addressCode = value; }
        }

        public virtual string AddressName
        {
            get { return _addressName; }
            set { _addressName = value; }
        }

        public virtual string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        public virtual string RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; }
        }

        public virtual string CityCode
        {
            get { return _cityCode; }
            set { _cityCode = value; }
        }

        public virtual string Recipient
        {
            get { return _recipient; }
            set { _recipient = value; }
        }

        public virtual string AddressLine1
        {
            get { return _addressLine1; }
            set { _addressLine1 = value; }
        }

        public virtual string AddressLine2
        {
            get { return _addressLine2; }
            set { _addressLine2 = value; }
        }

        public virtual string PortCode
        {
            get { return _portCode; }
            set { _portCode = value; }
        }

        public virtual string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The property is named Employee over the _employeeEmployee field, and
        /// EmployeeAddressManager.GetByEmployeeID filters on the "Employee" path and its Id.
        /// </summary>
        public virtual Employee Employee
        {
            get { return _employeeEmployee; }
            set { _employeeEmployee = value; }
        }

        #endregion
    }
}
