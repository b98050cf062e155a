/*
 * Holds one account record as a serializable business object keyed by Int32 through BusinessBase,
 * with each column kept in a private field behind a virtual get/set property that stores the value
 * exactly as given. GetHashCode turns the type name and every scalar field into one string and
 * hashes that text, so the hash follows the current field values. The ChartOfAccount and SetOfBook
 * references are carried as plain properties but stay out of the hash. Nothing in the class checks
 * or links values, and new instances start from the field defaults in the data items region.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    ///	Account Business Object
    /// </summary>
    [Serializable]
    public class Account : BusinessBase<Int32>
    {
        #region Constructor
        /// <summary>
        /// Account Constructor
        /// </summary>
        public Account()
        {
        }
        #endregion
        
        #region System methods
        /// <summary>
        /// Builds the hash from text rather than by combining field hashes: each field is appended
        /// in declaration order after the type's full name, and then the whole string is hashed.
        /// Every listed field feeds in, so setting any of these properties changes the result. An
        /// Account therefore must not be modified while it is a key in a Dictionary or HashSet, or
        /// it can no longer be found there.
        /// </summary>
        public override int GetHashCode() 
        {
            // A fresh builder is created on each call, so no state is shared between calls or
            // instances.
            var builder = new StringBuilder();
            // The full type name goes first, so a subclass instance with the same field values
            // yields different text, and usually a different hash, than a plain Account.
            builder.Append(this.GetType().FullName);
            // Integers are appended as decimal digits with no separator between fields, so field
            // boundaries blur: AccountLevel 1 with AccountCode "23" gives "123", the same text as
            // AccountLevel 12 with AccountCode "3", and therefore the same hash.
            builder.Append(this._accountLevel);
            builder.Append(this._accountCode);
            builder.Append(this._accountName);
            builder.Append(this._accountDesc);
            // _quickCode has no initial value, and StringBuilder.Append of a null string adds
            // nothing, so a null QuickCode and an empty one contribute identically.
            builder.Append(this._quickCode);
            builder.Append(this._grade);
            builder.Append(this._parentAccountID);
            builder.Append(this._isBottom);
            builder.Append(this._fromType);
            builder.Append(this._dCFlag);
            // The nullable Int64 is appended as an object: null adds nothing, and a value adds its
            // digits.
            builder.Append(this._referExchangeAccountID);
            builder.Append(this._gLAccountClassCode);
            builder.Append(this._profitAndLossType);
            builder.Append(this._ledgerFlag);
            builder.Append(this._ledgerType);
            builder.Append(this._taxRelatedFlag);
            builder.Append(this._taxType);
            builder.Append(this._gLAssItemFlag);
            builder.Append(this._assistantItemID);
            builder.Append(this._createSubAccountFlag);
            builder.Append(this._foreignCurrencyFlag);
            builder.Append(this._currencyType);
            builder.Append(this._currencyCode);
            builder.Append(this._foreCurrencyCode);
            builder.Append(this._dateControlFlag);
            // Nullable dates are appended through their default ToString, which formats with the
            // current culture. The same dates can therefore produce different text, and a
            // different hash, under different culture settings. Null dates add nothing.
            builder.Append(this._startDate);
            builder.Append(this._endDate);
            builder.Append(this._lockFlag);
            builder.Append(this._dailyAccountFlag);
            builder.Append(this._settlementFlag);
            builder.Append(this._forcibleSettlementFlag);
            builder.Append(this._interestFlag);
            builder.Append(this._adjustFlag);
            builder.Append(this._controlFlag);
            // The flag strings are appended as raw text, so changing any single flag changes the
            // hash.
            builder.Append(this._flagContainer);
            builder.Append(this._lCAccountType);
            builder.Append(this._relatedAccountID);
            builder.Append(this._costAccountID);
            builder.Append(this._invAaccountID);
            builder.Append(this._status);
           // string.GetHashCode only guarantees equal hashes for equal strings within one running
           // process, so this value should not be stored or compared across processes. The two
           // object references are not appended, so hashing never touches the related
           // ChartOfAccount or SetOfBook.
           return builder.ToString().GetHashCode();
        }
        
        #endregion	
        #region Public Properties
        /// <summary>
        /// AccountLevel 
        /// </summary>
        public virtual Int32 AccountLevel
        {
            // Like every property in this region, the accessor reads or writes the backing field
            // directly with no validation, so any Int32 is accepted, including zero or a negative
            // value.
            get{ return _accountLevel; }
            set{ _accountLevel=value; }

        }
        /// <summary>
        /// AccountCode 
        /// </summary>
        public virtual string AccountCode
        {
            // AccountCode starts as an empty string; assigning null is allowed, and the property
            // then reads back as null.
            get{ return _accountCode; }
            set{ _accountCode=value; }

        }
        /// <summary>
        /// AccountName 
        /// </summary>
        public virtual string AccountName
        {
            get{ return _accountName; }
            set{ _accountName=value; }

        }
        /// <summary>
        /// AccountDesc 
        /// </summary>
        public virtual string AccountDesc
        {
            get{ return _accountDesc; }
            set{ _accountDesc=value; }

        }
        /// <summary>
        /// QuickCode 
        /// </summary>
        public virtual string QuickCode
        {
            get{ return _quickCode; }
            set{ _quickCode=value; }

        }
        /// <summary>
        /// Grade 
        /// </summary>
        public virtual Int32 Grade
        {
            get{ return _grade; }
            set{ _grade=value; }

        }
        /// <summary>
        /// ParentAccountID 
        /// </summary>
        public virtual Int32 ParentAccountID
        {
            // The parent is held only as an Int32 id, not as an Account reference, and it reads 0
            // until set; nothing here checks that the id exists.
            get{ return _parentAccountID; }
            set{ _parentAccountID=value; }

        }
        /// <summary>
        /// IsBottom 
        /// </summary>
        public virtual string IsBottom
        {
            // IsBottom is a string, not a bool, and it starts null; no set of allowed values is
            // enforced in this class.
            get{ return _isBottom; }
            set{ _isBottom=value; }

        }
        /// <summary>
        /// FromType 
        /// </summary>
        public virtual Int32 FromType
        {
            get{ return _fromType; }
            set{ _fromType=value; }

        }
        /// <summary>
        /// DCFlag 
        /// </summary>
        public virtual string DCFlag
        {
            get{ return _dCFlag; }
            set{ _dCFlag=value; }

        }
        /// <summary>
        /// ReferExchangeAccountID 
        /// </summary>
        public virtual Nullable<Int64> ReferExchangeAccountID
        {
            // Unlike the other id properties, this one is a nullable Int64; it stays null until
            // assigned, and a null value adds nothing to the hash text.
            get{ return _referExchangeAccountID; }
            set{ _referExchangeAccountID=value; }

        }
        /// <summary>
        /// GLAccountClassCode 
        /// </summary>
        public virtual string GLAccountClassCode
        {
            get{ return _gLAccountClassCode; }
            set{ _gLAccountClassCode=value; }

        }
        /// <summary>
        /// ProfitAndLossType 
        /// </summary>
        public virtual Int32 ProfitAndLossType
        {
            get{ return _profitAndLossType; }
            set{ _profitAndLossType=value; }

        }
        /// <summary>
        /// LedgerFlag 
        /// </summary>
        public virtual string LedgerFlag
        {
            get{ return _ledgerFlag; }
            set{ _ledgerFlag=value; }

        }
        /// <summary>
        /// LedgerType 
        /// </summary>
        public virtual Int32 LedgerType
        {
            get{ return _ledgerType; }
            set{ _ledgerType=value; }

        }
        /// <summary>
        /// TaxRelatedFlag 
        /// </summary>
        public virtual string TaxRelatedFlag
        {
            get{ return _taxRelatedFlag; }
            set{ _taxRelatedFlag=value; }

        }
        /// <summary>
        /// TaxType 
        /// </summary>
        public virtual Int32 TaxType
        {
            get{ return _taxType; }
            set{ _taxType=value; }

        }
        /// <summary>
        /// GLAssItemFlag 
        /// </summary>
        public virtual string GLAssItemFlag
        {
            get{ return _gLAssItemFlag; }
            set{ _gLAssItemFlag=value; }

        }
        /// <summary>
        /// AssistantItemID 
        /// </summary>
        public virtual Int32 AssistantItemID
        {
            get{ return _assistantItemID; }
            set{ _assistantItemID=value; }

        }
        /// <summary>
        /// CreateSubAccountFlag 
        /// </summary>
        public virtual string CreateSubAccountFlag
        {
            get{ return _createSubAccountFlag; }
            set{ _createSubAccountFlag=value; }

        }
        /// <summary>
        /// ForeignCurrencyFlag 
        /// </summary>
        public virtual string ForeignCurrencyFlag
        {
            get{ return _foreignCurrencyFlag; }
            set{ _foreignCurrencyFlag=value; }

        }
        /// <summary>
        /// CurrencyType 
        /// </summary>
        public virtual Int32 CurrencyType
        {
            get{ return _currencyType; }
            set{ _currencyType=value; }

        }
        /// <summary>
        /// CurrencyCode 
        /// </summary>
        public virtual string CurrencyCode
        {
            get{ return _currencyCode; }
            set{ _currencyCode=value; }

        }
        /// <summary>
        /// ForeCurrencyCode 
        /// </summary>
        public virtual string ForeCurrencyCode
        {
            get{ return _foreCurrencyCode; }
            set{ _foreCurrencyCode=value; }

        }
        /// <summary>
        /// DateControlFlag 
        /// </summary>
        public virtual string DateControlFlag
        {
            get{ return _dateControlFlag; }
            set{ _dateControlFlag=value; }

        }
        /// <summary>
        /// StartDate 
        /// </summary>
        public virtual Nullable<DateTime> StartDate
        {
            // StartDate and EndDate are independent nullable values that start null, and neither
            // setter compares one against the other.
            get{ return _startDate; }
            set{ _startDate=value; }

        }
        /// <summary>
        /// EndDate 
        /// </summary>
        public virtual Nullable<DateTime> EndDate
        {
            get{ return _endDate; }
            set{ _endDate=value; }

        }
        /// <summary>
        /// LockFlag 
        /// </summary>
        public virtual string LockFlag
        {
            get{ return _lockFlag; }
            set{ _lockFlag=value; }

        }
        /// <summary>
        /// DailyAccountFlag 
        /// </summary>
        public virtual string DailyAccountFlag
        {
            get{ return _dailyAccountFlag; }
            set{ _dailyAccountFlag=value; }

        }
        /// <summary>
        /// SettlementFlag 
        /// </summary>
        public virtual string SettlementFlag
        {
            get{ return _settlementFlag; }
            set{ _settlementFlag=value; }

        }
        /// <summary>
        /// ForcibleSettlementFlag 
        /// </summary>
        public virtual string ForcibleSettlementFlag
        {
            get{ return _forcibleSettlementFlag; }
            set{ _forcibleSettlementFlag=value; }

        }
        /// <summary>
        /// InterestFlag 
        /// </summary>
        public virtual string InterestFlag
        {
            get{ return _interestFlag; }
            set{ _interestFlag=value; }

        }
        /// <summary>
        /// AdjustFlag 
        /// </summary>
        public virtual string AdjustFlag
        {
            get{ return _adjustFlag; }
            set{ _adjustFlag=value; }

        }
        /// <summary>
        /// ControlFlag 
        /// </summary>
        public virtual string ControlFlag
        {
            get{ return _controlFlag; }
            set{ _controlFlag=value; }

        }
        /// <summary>
        /// FlagContainer 
        /// </summary>
        public virtual string FlagContainer
        {
            get{ return _flagContainer; }
            set{ _flagContainer=value; }

        }
        /// <summary>
        /// LCAccountType 
        /// </summary>
        public virtual Int32 LCAccountType
        {
            get{ return _lCAccountType; }
            set{ _lCAccountType=value; }

        }
        /// <summary>
        /// RelatedAccountID 
        /// </summary>
        public virtual Int32 RelatedAccountID
        {
            get{ return _relatedAccountID; }
            set{ _relatedAccountID=value; }

        }
        /// <summary>
        /// CostAccountID 
        /// </summary>
        public virtual Int32 CostAccountID
        {
            get{ return _costAccountID; }
            set{ _costAccountID=value; }

        }
        /// <summary>
        /// InvAaccountID 
        /// </summary>
        public virtual Int32 InvAaccountID
        {
            get{ return _invAaccountID; }
            set{ _invAaccountID=value; }

        }
        /// <summary>
        /// Status 
        /// </summary>
        public virtual Int32 Status
        {
            get{ return _status; }
            set{ _status=value; }

        }

        /// <summary> 
        /// This property is value of the  ChartOfAccount Object.
        /// </summary> 
        public virtual ChartOfAccount COAChartOfAccount
        {
            // Setting this reference leaves GetHashCode unchanged, since only scalar fields are
            // hashed; the reference starts null.
            get{ return _cOAChartOfAccount; }
            set{ _cOAChartOfAccount=value; }

        }
        /// <summary> 
        /// This property is value of the  SetOfBook Object.
        /// </summary> 
        public virtual SetOfBook SOBSetOfBook
        {
            // As with COAChartOfAccount, this starts null and does not affect the hash.
            get{ return _sOBSetOfBook; }
            set{ _sOBSetOfBook=value; }

        }
        #endregion        
        #region data items
        /// <summary>
        /// Value-type fields default to 0 and need no initializer, so the getters and the hash see
        /// 0 until a value is set.
        /// </summary>
        private Int32 _accountLevel;
        /// <summary>
        /// Four strings start empty rather than null: code, name, description and class code. A new
        /// Account returns "" from their getters, while every other string field starts null.
        /// </summary>
        private string _accountCode = string.Empty;
        private string _accountName = string.Empty;
        private string _accountDesc = string.Empty;
        private string _quickCode;
        private Int32 _grade;
        private Int32 _parentAccountID;
        private string _isBottom;
        private Int32 _fromType;
        private string _dCFlag;
        private Nullable<Int64> _referExchangeAccountID = null;
        private string _gLAccountClassCode = string.Empty;
        private Int32 _profitAndLossType;
        private string _ledgerFlag;
        private Int32 _ledgerType;
        private string _taxRelatedFlag;
        private Int32 _taxType;
        private string _gLAssItemFlag;
        private Int32 _assistantItemID;
        private string _createSubAccountFlag;
        private string _foreignCurrencyFlag;
        private Int32 _currencyType;
        private string _currencyCode;
        private string _foreCurrencyCode;
        private string _dateControlFlag;
        private Nullable<DateTime> _startDate = null;
        private Nullable<DateTime> _endDate = null;
        private string _lockFlag;
        private string _dailyAccountFlag;
        private string _settlementFlag;
        private string _forcibleSettlementFlag;
        private string _interestFlag;
        private string _adjustFlag;
        private string _controlFlag;
        private string _flagContainer;
        private Int32 _lCAccountType;
        private Int32 _relatedAccountID;
        private Int32 _costAccountID;
        private Int32 _invAaccountID;
        private Int32 _status;
        /// <summary>
        /// Both references start null and the constructor does not create them, so callers must
        /// assign them before reading through them.
        /// </summary>
        private ChartOfAccount _cOAChartOfAccount;
        private SetOfBook _sOBSetOfBook;
        #endregion
    }
}
