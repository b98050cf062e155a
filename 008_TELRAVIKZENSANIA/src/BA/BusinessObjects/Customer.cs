/*
 * Holds one customer row as a serializable object that derives from BusinessBase<Int32>. A
 * companion CustomerBP type extends BP and points back to a Customer. Customer keeps currency,
 * credit, sales, grouping and audit values as plain fields behind virtual properties, with
 * references to a CustomerBP, a BPGroup, a WorkGroup and two Users. Money amounts are decimals
 * that start at zero, and most optional ids and dates are nullable and start null. GetHashCode
 * hashes the type name and every scalar field in order, leaving all object references out.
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
    /// Adds a link to a Customer on top of BP. No code here keeps it matched with
    /// Customer.CustomerBP, so the two sides must be assigned separately.
    /// </summary>
    public class  CustomerBP:BP
    {
        public virtual Customer BACustomer { get; set; }
    }
    /// <summary>
    /// Customer
    /// Customer
    /// </summary>
    [Serializable]
    public class Customer : BusinessBase<Int32>
    {
		#region Fields And Properties
		/// <summary>
		/// The CustomerBP property reads and writes this field, whose name differs from the
		/// property's. Assigning it does not set BACustomer on the object given.
		/// </summary>
		private CustomerBP _customerEntity;
		public virtual CustomerBP CustomerBP
		{
		    get { return _customerEntity; }
		    set { _customerEntity = value; }
		}

        /// <summary>
        /// CustomerCode starts null. Customer does not implement ILogicIdentity, so no identity
        /// names point at this code here.
        /// </summary>
        private String _customerCode;

        /// <summary>
        /// ExchangeRateType is nullable and starts null, while ExchangeRate is a non-nullable
        /// decimal that starts at zero, so a rate of zero and an unset rate look alike.
        /// </summary>
        private Nullable<Int32> _exchangeRateType = null;
        private String _currencyCode;
        private Decimal _exchangeRate = decimal.Zero;
        /// <summary>
        /// OEItemCodeType, OEUMType and PriceMethodType are plain Int32 values that start at 0, so
        /// a new customer reads 0 whether or not a value was chosen.
        /// </summary>
        private Int32 _oEItemCodeType;
        private Int32 _oEUMType;
        private Nullable<Int32> _orderTypeID = null;
        private String _gLGroupCode;
        private Nullable<Int32> _salesRepID = null;
        private Nullable<Int32> _creditLevelCode = null;
        private Decimal _creditLimit = decimal.Zero;
        /// <summary>
        /// The credit start and expiry dates are nullable, so either end of the credit period can
        /// be absent. Nothing here checks that the start comes before the expiry.
        /// </summary>
        private Nullable<DateTime> _creditStartDate = null;
        private Nullable<DateTime> _creditExpireDate = null;
        private Nullable<Int32> _creditDays = null;
        private Nullable<DateTime> _oldestARDate = null;
        private String _aBCCode;
        private Decimal _totalSalesAmt = decimal.Zero;
        private Nullable<Int32> _salesReturnTimes = null;
        private Decimal _salesReturnAmt = decimal.Zero;
        private Decimal _openOrderAmount = decimal.Zero;
        private Int32 _priceMethodType;
        private Decimal _aRAmount = decimal.Zero;
        private Nullable<Int32> _storageAreaID = null;
        /// <summary>
        /// The four BPGroupID values are nullable integers held apart from the BPGroup reference,
        /// and no code here keeps any of them matched to that object's Id.
        /// </summary>
        private Nullable<Int32> _bPGroupID1 = null;
        private Nullable<Int32> _bPGroupID2 = null;
        private Nullable<Int32> _bPGroupID3 = null;
        private Nullable<Int32> _bPGroupID4 = null;
        private Nullable<Int32> _bPTaxGroupCode = null;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private Byte[] _version;
        private BPGroup _bPGroup;
        private WorkGroup _workGroup;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Customer()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // Each decimal is appended through ToString, which keeps trailing zeros. So a
            // CreditLimit of 100.0 adds "100.0" and one of 100.00 adds "100.00", giving different
            // hashes for equal amounts. The decimal separator also follows the current culture.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_customerCode);
            
            // A null nullable appends nothing. So ExchangeRateType null with CurrencyCode "12",
            // and ExchangeRateType 1 with CurrencyCode "2", both add "12" at this point.
            sb.Append(_exchangeRateType);
            
            sb.Append(_currencyCode);
            
            sb.Append(_exchangeRate);
            
            sb.Append(_oEItemCodeType);
            
            sb.Append(_oEUMType);
            
            sb.Append(_orderTypeID);
            
            sb.Append(_gLGroupCode);
            
            sb.Append(_salesRepID);
            
            sb.Append(_creditLevelCode);
            
            sb.Append(_creditLimit);
            
            sb.Append(_creditStartDate);
            
            sb.Append(_creditExpireDate);
            
            // CreditDays and the nullable ids below append their decimal digits when set and
            // nothing when null.
            sb.Append(_creditDays);
            
            sb.Append(_oldestARDate);
            
            sb.Append(_aBCCode);
            
            sb.Append(_totalSalesAmt);
            
            sb.Append(_salesReturnTimes);
            
            sb.Append(_salesReturnAmt);
            
            sb.Append(_openOrderAmount);
            
            sb.Append(_priceMethodType);
            
            sb.Append(_aRAmount);
            
            sb.Append(_storageAreaID);
            
            sb.Append(_bPGroupID1);
            
            sb.Append(_bPGroupID2);
            
            sb.Append(_bPGroupID3);
            
            sb.Append(_bPGroupID4);
            
            sb.Append(_bPTaxGroupCode);
            
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            // Version adds its type name when not null and nothing when null, so its bytes never
            // change the hash.
            sb.Append(_version);
            
            // CustomerBP, BPGroup, WorkGroup and both Users are not appended, so replacing them
            // keeps the hash. Editing a scalar field can change it.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// CustomerCode
        /// </summary>
        public virtual String CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value;}
        }
        /// <summary>
        /// ExchangeRateType
        /// </summary>
        public virtual Nullable<Int32> ExchangeRateType
        {
            get { return _exchangeRateType; }
            set { _exchangeRateType = value;}
        }
        /// <summary>
        /// CurrencyCode
        /// </summary>
        public virtual String CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value;}
        }
        /// <summary>
        /// ExchangeRate
        /// </summary>
        public virtual Decimal ExchangeRate
        {
            get { return _exchangeRate; }
            set { _exchangeRate = value;}
        }
        /// <summary>
        /// OEItemCodeType
        /// </summary>
        public virtual Int32 OEItemCodeType
        {
            get { return _oEItemCodeType; }
            set { _oEItemCodeType = value;}
        }
        /// <summary>
        /// OEUMType
        /// </summary>
        public virtual Int32 OEUMType
        {
            get { return _oEUMType; }
            set { _oEUMType = value;}
        }
        /// <summary>
        /// OrderTypeID
        /// </summary>
        public virtual Nullable<Int32> OrderTypeID
        {
            get { return _orderTypeID; }
            set { _orderTypeID = value;}
        }
        /// <summary>
        /// GLGroupCode
        /// </summary>
        public virtual String GLGroupCode
        {
            get { return _gLGroupCode; }
            set { _gLGroupCode = value;}
        }
        /// <summary>
        /// SalesRepID
        /// </summary>
        public virtual Nullable<Int32> SalesRepID
        {
            get { return _salesRepID; }
            set { _salesRepID = value;}
        }
        /// <summary>
        /// CreditLevelCode
        /// </summary>
        public virtual Nullable<Int32> CreditLevelCode
        {
            get { return _creditLevelCode; }
            set { _creditLevelCode = value;}
        }
        /// <summary>
        /// CreditLimit
        /// </summary>
        public virtual Decimal CreditLimit
        {
            get { return _creditLimit; }
            set { _creditLimit = value;}
        }
        /// <summary>
        /// CreditStartDate
        /// </summary>
        public virtual Nullable<DateTime> CreditStartDate
        {
            get { return _creditStartDate; }
            set { _creditStartDate = value;}
        }
        /// <summary>
        /// CreditExpireDate
        /// </summary>
        public virtual Nullable<DateTime> CreditExpireDate
        {
            get { return _creditExpireDate; }
            set { _creditExpireDate = value;}
        }
        /// <summary>
        /// CreditDays
        /// </summary>
        public virtual Nullable<Int32> CreditDays
        {
            get { return _creditDays; }
            set { _creditDays = value;}
        }
        /// <summary>
        /// OldestARDate
        /// </summary>
        public virtual Nullable<DateTime> OldestARDate
        {
            get { return _oldestARDate; }
            set { _oldestARDate = value;}
        }
        /// <summary>
        /// ABCCode
        /// </summary>
        public virtual String ABCCode
        {
            get { return _aBCCode; }
            set { _aBCCode = value;}
        }
        /// <summary>
        /// TotalSalesAmt
        /// </summary>
        public virtual Decimal TotalSalesAmt
        {
            get { return _totalSalesAmt; }
            set { _totalSalesAmt = value;}
        }
        /// <summary>
        /// SalesReturnTimes
        /// </summary>
        public virtual Nullable<Int32> SalesReturnTimes
        {
            // SalesReturnTimes is a nullable count, while SalesReturnAmt is a decimal that starts
            // at zero, so a new customer has no count but a zero amount.
            get { return _salesReturnTimes; }
            set { _salesReturnTimes = value;}
        }
        /// <summary>
        /// SalesReturnAmt
        /// </summary>
        public virtual Decimal SalesReturnAmt
        {
            get { return _salesReturnAmt; }
            set { _salesReturnAmt = value;}
        }
        /// <summary>
        /// OpenOrderAmount
        /// </summary>
        public virtual Decimal OpenOrderAmount
        {
            get { return _openOrderAmount; }
            set { _openOrderAmount = value;}
        }
        /// <summary>
        /// PriceMethodType
        /// </summary>
        public virtual Int32 PriceMethodType
        {
            get { return _priceMethodType; }
            set { _priceMethodType = value;}
        }
        /// <summary>
        /// ARAmount
        /// </summary>
        public virtual Decimal ARAmount
        {
            // ARAmount, like the other decimal amounts, starts at decimal.Zero, so a new customer
            // reads zero rather than no value.
            get { return _aRAmount; }
            set { _aRAmount = value;}
        }
        /// <summary>
        /// StorageAreaID
        /// </summary>
        public virtual Nullable<Int32> StorageAreaID
        {
            get { return _storageAreaID; }
            set { _storageAreaID = value;}
        }
        /// <summary>
        /// BPGroupID1
        /// </summary>
        public virtual Nullable<Int32> BPGroupID1
        {
            get { return _bPGroupID1; }
            set { _bPGroupID1 = value;}
        }
        /// <summary>
        /// BPGroupID2
        /// </summary>
        public virtual Nullable<Int32> BPGroupID2
        {
            get { return _bPGroupID2; }
            set { _bPGroupID2 = value;}
        }
        /// <summary>
        /// BPGroupID3
        /// </summary>
        public virtual Nullable<Int32> BPGroupID3
        {
            get { return _bPGroupID3; }
            set { _bPGroupID3 = value;}
        }
        /// <summary>
        /// BPGroupID4
        /// </summary>
        public virtual Nullable<Int32> BPGroupID4
        {
            get { return _bPGroupID4; }
            set { _bPGroupID4 = value;}
        }
        /// <summary>
        /// BPTaxGroupCode
        /// </summary>
        public virtual Nullable<Int32> BPTaxGroupCode
        {
            get { return _bPTaxGroupCode; }
            set { _bPTaxGroupCode = value;}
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
            // CreatedDate and UpdatedDate start at DateTime.MinValue rather than null, so an unset
            // audit date is found by comparing with that value.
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
        /// BPGroup
        /// </summary>
        public virtual BPGroup BPGroup
        {
            // BPGroup is an object reference separate from BPGroupID1 to BPGroupID4, and setting
            // it does not touch those numbers.
            get { return _bPGroup; }
            set { _bPGroup = value;}
        }
        /// <summary>
        /// WorkGroup
        /// </summary>
        public virtual WorkGroup WorkGroup
        {
            // WorkGroup is held by reference only and takes no part in GetHashCode.
            get { return _workGroup; }
            set { _workGroup = value;}
        }
        #endregion

    }
}
