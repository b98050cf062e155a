using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Organization. 
    /// </summary>
    [Serializable]
    public class Organization : BusinessBase<int>
    {
        private string _telephone;
        private string _fax;
        private string _website;
        /// <summary>
        /// Null means not set. A null appends nothing to the hash, so payment null with shipment 12
        /// gives the same text as payment 1 with shipment 2.
        /// </summary>
        private int? _paymentMethod = null;
        private int? _shipmentMethod = null;
        private int? _shipmentTerm = null;
        private DateTime? _registerDate = null;
        private string _corporateRep;
        private int _corporationType;
        /// <summary>
        /// RegisterFund and corporation type cannot be null. They start at 0.
        /// </summary>
        private decimal _registerFund;
        private string _businessScope;
        private string _taxNo;
        private DateTime? _taxRegDate = null;
        private string _orgCode;
        private string _bizRegCode;
        private string _globalBusinessID;
        private string _globalACCode;
        private User _createdUser;
        private DateTime _createdDate = new DateTime();
        private User _updatedUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;
        private PaymentTerm _paymentTermPaymentTerm;
        /// <summary>
        /// This is the back-link to the OrgEntity. Setting it does not set that entity's
        /// BAOrganization, so the caller must set both sides.
        /// </summary>
        private OrgEntity _baOrgEntity;
        /// <summary>
        /// OrgEntity.
        /// </summary>
        public virtual OrgEntity BAOrgEntity
        {
            get { return _baOrgEntity; }
            set { _baOrgEntity = value; }
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="Organization"/> class.
		/// </summary>
        public Organization()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // Users, payment term and OrgEntity are left out of the hash. Every scalar and
            // nullable field is in it, so any set changes the hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_telephone);
            sb.Append(_fax);
            sb.Append(_website);
            // Nullable values that are null add nothing, so the fields around them can run
            // together.
            sb.Append(_paymentMethod);
            sb.Append(_shipmentMethod);
            sb.Append(_shipmentTerm);
            // Dates are appended with the current culture's format, so the hash can differ between
            // cultures.
            sb.Append(_registerDate);
            sb.Append(_corporateRep);
            sb.Append(_corporationType);
            // Decimal text keeps its scale. 1.50m appends "1.50" and 1.5m appends "1.5", so equal
            // amounts can hash differently. The decimal separator also follows the culture.
            sb.Append(_registerFund);
            sb.Append(_businessScope);
            sb.Append(_taxNo);
            sb.Append(_taxRegDate);
            sb.Append(_orgCode);
            sb.Append(_bizRegCode);
            sb.Append(_globalBusinessID);
            sb.Append(_globalACCode);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // Only the array's type name is appended, never its bytes.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the telephone.
		/// </summary>
		/// <value>The telephone.</value>
		public virtual string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
		/// <summary>
		/// Gets or sets the fax.
		/// </summary>
		/// <value>The fax.</value>
		public virtual string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
		/// <summary>
		/// Gets or sets the website.
		/// </summary>
		/// <value>The website.</value>
		public virtual string Website
        {
            get { return _website; }
            set { _website = value; }
        }
		/// <summary>
		/// Gets or sets the paymentmethod.
		/// </summary>
		/// <value>The paymentmethod.</value>
		public virtual int? PaymentMethod
        {
            get { return _paymentMethod; }
            set { _paymentMethod = value; }
        }
		/// <summary>
		/// Gets or sets the shipmentmethod.
		/// </summary>
		/// <value>The shipmentmethod.</value>
		public virtual int? ShipmentMethod
        {
            get { return _shipmentMethod; }
            set { _shipmentMethod = value; }
        }
		/// <summary>
		/// Gets or sets the shipmentterm.
		/// </summary>
		/// <value>The shipmentterm.</value>
		public virtual int? ShipmentTerm
        {
            get { return _shipmentTerm; }
            set { _shipmentTerm = value; }
        }
		/// <summary>
		/// Gets or sets the registerdate.
		/// </summary>
		/// <value>The registerdate.</value>
		public virtual DateTime? RegisterDate
        {
            get { return _registerDate; }
            set { _registerDate = value; }
        }
		/// <summary>
		/// Gets or sets the corporaterep.
		/// </summary>
		/// <value>The corporaterep.</value>
		public virtual string CorporateRep
        {
            get { return _corporateRep; }
            set { _corporateRep = value; }
        }
		/// <summary>
		/// Gets or sets the corporationtype.
		/// </summary>
		/// <value>The corporationtype.</value>
		public virtual int CorporationType
        {
            get { return _corporationType; }
            set { _corporationType = value; }
        }
		/// <summary>
		/// Gets or sets the registerfund.
		/// </summary>
		/// <value>The registerfund.</value>
		public virtual decimal RegisterFund
        {
            get { return _registerFund; }
            set { _registerFund = value; }
        }
		/// <summary>
		/// Gets or sets the businessscope.
		/// </summary>
		/// <value>The businessscope.</value>
		public virtual string BusinessScope
        {
            get { return _businessScope; }
            set { _businessScope = value; }
        }
		/// <summary>
		/// Gets or sets the taxno.
		/// </summary>
		/// <value>The taxno.</value>
		public virtual string TaxNo
        {
            get { return _taxNo; }
            set { _taxNo = value; }
        }
		/// <summary>
		/// Gets or sets the taxregdate.
		/// </summary>
		/// <value>The taxregdate.</value>
		public virtual DateTime? TaxRegDate
        {
            get { return _taxRegDate; }
            set { _taxRegDate = value; }
        }
		/// <summary>
		/// Gets or sets the orgcode.
		/// </summary>
		/// <value>The orgcode.</value>
		public virtual string OrgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }
		/// <summary>
		/// Gets or sets the bizregcode.
		/// </summary>
		/// <value>The bizregcode.</value>
		public virtual string BizRegCode
        {
            get { return _bizRegCode; }
            set { _bizRegCode = value; }
        }
		/// <summary>
		/// Gets or sets the globalbusinessid.
		/// </summary>
		/// <value>The globalbusinessid.</value>
		public virtual string GlobalBusinessID
        {
            get { return _globalBusinessID; }
            set { _globalBusinessID = value; }
        }
		/// <summary>
		/// Gets or sets the globalaccode.
		/// </summary>
		/// <value>The globalaccode.</value>
		public virtual string GlobalACCode
        {
            get { return _globalACCode; }
            set { _globalACCode = value; }
        }
		/// <summary>
		/// Gets or sets the createduser.
		/// </summary>
		/// <value>The createduser.</value>
		public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }
		/// <summary>
		/// Gets or sets the createddate.
		/// </summary>
		/// <value>The createddate.</value>
		public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
		/// <summary>
		/// Gets or sets the updateduser.
		/// </summary>
		/// <value>The updateduser.</value>
		public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }
		/// <summary>
		/// Gets or sets the updateddate.
		/// </summary>
		/// <value>The updateddate.</value>
		public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version.</value>
		public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
		/// <summary>
		/// Gets or sets the paymentTermPaymentTerm.
		/// </summary>
		/// <value>The paymentTermPaymentTerm.</value>
		public virtual PaymentTerm PaymentTerm
        {
            get { return _paymentTermPaymentTerm; }
            set { _paymentTermPaymentTerm = value; }
        }
    }
}
