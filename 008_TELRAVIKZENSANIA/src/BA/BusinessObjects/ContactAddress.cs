/*
 * Holds one contact address row as a serializable object that derives from BusinessBase<Int32>,
 * with its logical identity made of the Entity's Id plus AddressCode. Country, region, city and
 * port are kept as code strings. The owning Contact, the Entity and the audit Users are object
 * references. GetHashCode hashes the type name and the scalar fields in declaration order and
 * leaves out every reference.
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
    /// ContactAddress
    /// ContactAddress
    /// </summary>
    [Serializable]
    public class ContactAddress : BusinessBase<Int32>, ILogicIdentity
    {
        #region ILogicIdentity Members

        /// <summary>
        /// Returns a new array on each call. The first entry is a path through this address's own
        /// Entity property rather than through Contact, so it has no value while Entity is null.
        /// </summary>
        public virtual String[] GetLogicIdentityPropertyNames()
        {
            return new String[] {"Entity.Id","AddressCode"};
        }

        #endregion ILogicIdentity Members

        #region Fields And Properties

        /// <summary>
        /// AddressCode, CountryCode, RegionCode, CityCode and ZipCode start as empty strings.
        /// AddressName, Recipient, both address lines and PortCode start null.
        /// </summary>
        private String _addressCode = String.Empty;
        private String _addressName;
        private String _countryCode = String.Empty;
        private String _regionCode = String.Empty;
        private String _cityCode = String.Empty;
        private String _recipient;
        private String _addressLine1;
        private String _addressLine2;
        private String _portCode;
        private String _zipCode = String.Empty;
        private Int32 _status;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private Byte[] _version;
        /// <summary>
        /// The Contact and Entity references are set separately, and nothing here checks that the
        /// Contact's own Entity is the same object.
        /// </summary>
        private Contact _contactContact;
        private Entity _entity;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ContactAddress()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // No separators go between parts. For example, AddressLine1 "Main St 1" with
            // AddressLine2 "0", and AddressLine1 "Main St" with AddressLine2 " 10", both join into
            // "Main St 10" and hash alike.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_addressCode);
            
            sb.Append(_addressName);
            
            sb.Append(_countryCode);
            
            sb.Append(_regionCode);
            
            sb.Append(_cityCode);
            
            // A null Recipient appends nothing, so null and empty recipients hash the same.
            sb.Append(_recipient);
            
            sb.Append(_addressLine1);
            
            sb.Append(_addressLine2);
            
            sb.Append(_portCode);
            
            sb.Append(_zipCode);
            
            sb.Append(_status);
            
            // Both dates start at DateTime.MinValue and append its text in the current culture, so
            // a new address still contributes date text.
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            // A non-null Version adds the array's type name and not its bytes, so a changed
            // version alone keeps the hash.
            sb.Append(_version);
            
            // The hash follows mutable fields, so editing an address while it is a key in a
            // hash-based collection can leave it unfindable there.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// AddressCode
        /// </summary>
        public virtual String AddressCode
        {
            get { return _addressCode; }
            set { _addressCode = value;}
        }
        /// <summary>
        /// AddressName
        /// </summary>
        public virtual String AddressName
        {
            get { return _addressName; }
            set { _addressName = value;}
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
        /// CityCode
        /// </summary>
        public virtual String CityCode
        {
            get { return _cityCode; }
            set { _cityCode = value;}
        }
        /// <summary>
        /// Recipient
        /// </summary>
        public virtual String Recipient
        {
            get { return _recipient; }
            set { _recipient = value;}
        }
        /// <summary>
        /// AddressLine1
        /// </summary>
        public virtual String AddressLine1
        {
            get { return _addressLine1; }
            set { _addressLine1 = value;}
        }
        /// <summary>
        /// AddressLine2
        /// </summary>
        public virtual String AddressLine2
        {
            get { return _addressLine2; }
            set { _addressLine2 = value;}
        }
        /// <summary>
        /// PortCode
        /// </summary>
        public virtual String PortCode
        {
            get { return _portCode; }
            set { _portCode = value;}
        }
        /// <summary>
        /// ZipCode
        /// </summary>
        public virtual String ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value;}
        }
        /// <summary>
        /// Status
        /// </summary>
        public virtual Int32 Status
        {
            get { return _status; }
            set { _status = value;}
        }
        /// <summary>
        /// CreatedUser
        /// </summary>
        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value;}
        }
        /// <summary>
        /// UpdatedUser
        /// </summary>
        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value;}
        }
        /// <summary>
        /// CreatedDate
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value;}
        }
        /// <summary>
        /// UpdatedDate
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value;}
        }
        /// <summary>
        /// Version
        /// </summary>
        public virtual Byte[] Version
        {
            get { return _version; }
            set { _version = value;}
        }
        /// <summary>
        /// Contact
        /// </summary>
        public virtual Contact Contact
        {
            // Reads and writes _contactContact. Setting it does not add this address to the
            // Contact's ContactAddresses list, so callers must keep both sides in step.
            get { return _contactContact; }
            set { _contactContact = value;}
        }
        /// <summary>
        /// Entity
        /// </summary>
        public virtual Entity Entity
        {
            // Entity is held by reference only and is reached by the first identity path, but it
            // is not appended in GetHashCode.
            get { return _entity; }
            set { _entity = value;}
        }
        #endregion

    }
}
