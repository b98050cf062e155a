/*
 * Holds one address attached to a DN: a name, an original address id, a role type, country,
 * region, city, port and zip codes, a recipient, two address lines, audit values and a version
 * array. Each property reads and writes its own field without checks. GetHashCode joins the type
 * name with the scalar values and hashes that text; the DN back reference and the two users are
 * left out, so pointing the address at another DN does not change its hash.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
    [Serializable]
    public class DNAddress : BusinessBase<int>
	{
		private String _addressName;
		private Int32 _originalAddressID;
		private Int32 _addressRoleType;
		/// <summary>
		/// Country, region, city and zip codes start as empty strings, while name, recipient,
		/// address lines and port start null; GetHashCode treats the two the same because a null
		/// string appends nothing.
		/// </summary>
		private String _countryCode = String.Empty;
		private String _regionCode = String.Empty;
		private String _cityCode = String.Empty;
		private String _recipient;
		private String _addressLine1;
		private String _addressLine2;
		private String _portCode;
		private String _zipCode = String.Empty;
		private User _createdUser;
		/// <summary>
		/// new DateTime() sets the audit dates to DateTime.MinValue.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private User _updatedUser;
		private DateTime _updatedDate = new DateTime();
		private Byte[] _version;
		/// <summary>
		/// Back reference to the owning DN; the setter only stores it and does not add this address
		/// to DN.DNAddresses, so callers must set both sides themselves.
		/// </summary>
		private DN _dn;

		public DNAddress()
		{
		}
       
        /// <summary>
        /// Concatenates the type's full name and thirteen values with no separator before hashing.
        /// OriginalAddressID 1 with AddressRoleType 23 and OriginalAddressID 12 with
        /// AddressRoleType 3 both give "123", so two different addresses can share a hash.
        /// </summary>
        public override int GetHashCode()
        {
		    StringBuilder sb = new StringBuilder();

            sb.Append(this.GetType().FullName);
            sb.Append(AddressName);
            sb.Append(OriginalAddressID);
            sb.Append(AddressRoleType);
            sb.Append(CountryCode);
            sb.Append(RegionCode);
            sb.Append(CityCode);
            sb.Append(Recipient);
            sb.Append(AddressLine1);
            sb.Append(AddressLine2);
            sb.Append(PortCode);
            sb.Append(ZipCode);
            sb.Append(CreatedDate);
            sb.Append(UpdatedDate);
            // Version appends the array's type name, not its bytes, so changing the version
            // content leaves the hash unchanged.
            sb.Append(Version);

            // Integers and dates are formatted with the current culture, so the hash can change
            // between cultures.
            return sb.ToString().GetHashCode();
        }

        public virtual String AddressName
        {
			get { return _addressName; }
			set { _addressName = value; }
		}

        public virtual Int32 OriginalAddressID
        {
			get { return _originalAddressID; }
			set { _originalAddressID = value; }
		}

        public virtual Int32 AddressRoleType
        {
			get { return _addressRoleType; }
			set { _addressRoleType = value; }
		}

        public virtual String CountryCode
        {
			get { return _countryCode; }
			set { _countryCode = value; }
		}

        public virtual String RegionCode
        {
			get { return _regionCode; }
			set { _regionCode = value; }
		}

        public virtual String CityCode
        {
			get { return _cityCode; }
			set { _cityCode = value; }
		}

        public virtual String Recipient
        {
			get { return _recipient; }
			set { _recipient = value; }
		}

        public virtual String AddressLine1
        {
			get { return _addressLine1; }
			set { _addressLine1 = value; }
		}

        public virtual String AddressLine2
        {
			get { return _addressLine2; }
			set { _addressLine2 = value; }
		}

        public virtual String PortCode
        {
			get { return _portCode; }
			set { _portCode = value; }
		}

        public virtual String ZipCode
        {
			get { return _zipCode; }
			set { _zipCode = value; }
		}

        public virtual User CreatedUser
        {
			get { return _createdUser; }
			set { _createdUser = value; }
		}

        public virtual User UpdatedUser
        {
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

        public virtual DateTime CreatedDate
        {
			get { return _createdDate; }
			set { _createdDate = value; }
		}

        public virtual DateTime UpdatedDate
        {
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

        public virtual Byte[] Version
        {
			get { return _version; }
			set { _version = value; }
		}

        public virtual DN DN
        {
			get { return _dn; }
			set { _dn = value; }
		}
    }
}
