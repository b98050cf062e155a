/*
 * Holds one set-of-books row as a serializable persistent object: ids, a book set type, start
 * date, code, name and currency, accounting period settings, begin and end month and day, several
 * string flags, grades, an account structure string, status, a byte-array version and a list of
 * LegalEntity children. Every property is an unchecked virtual get/set pair, so ranges such as
 * months or days are not enforced here. GetHashCode folds every scalar field into one string, so a
 * change to any of them changes the hash; only the LegalEntities list is left out. LegalEntity
 * points back through its SetOfBook property, and AccountManager and ControlCenterManager query by
 * a set-of-book id.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// SetOfBook object for NHibernate mapped table 'FI_SetOfBook'.
    /// </summary>
    [Serializable]
    public class SetOfBook : BusinessBase<int>
    {
        #region Private Members

        /// <summary>
        /// This id and the next are bare ints rather than references, so reading them loads nothing
        /// and setting them checks nothing.
        /// </summary>
        private int _bGID;

        private int _cOAID;

        private int _bookSetType;

        /// <summary>
        /// Starts at DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _beginDate = default(DateTime);

        private string _bookSetCode = string.Empty;

        /// <summary>
        /// No initializer, so null on a new object, unlike the code and currency, which start as
        /// empty strings.
        /// </summary>
        private string _bookSetName;

        private string _currencyCode = string.Empty;

        private string _accPeriodType;

        private int _accPeriodNum;

        private int _specialAccPeriodNum;

        /// <summary>
        /// Begin and end month and day are separate ints with no range check in the setters; an
        /// unset object holds 0 in each.
        /// </summary>
        private int _beginMonth;

        private int _beginDay;

        private int _endMonth;

        private int _endDay;

        private string _industryTypeCode = string.Empty;

        /// <summary>
        /// The flag fields are strings with no initializer, so each is null until set, and nothing
        /// here limits which strings they hold.
        /// </summary>
        private string _importAccFlag;

        private int _publicControlGrade;

        private string _gLIniFlag;

        private int _segmentDateNum;

        private string _createTopAccountFlag;

        private string _accountStructure = string.Empty;

        /// <summary>
        /// GradeCount and Grade1 through Grade6 are nullable, so an unset grade is null, not 0;
        /// nothing here ties GradeCount to how many grades are filled.
        /// </summary>
        private int? _gradeCount = null;  // default value

        private int? _grade1 = null;  // default value

        private int? _grade2 = null;  // default value

        private int? _grade3 = null;  // default value

        private int? _grade4 = null;  // default value

        private int? _grade5 = null;  // default value

        private int? _grade6 = null;  // default value

        private int _status;

        private byte[] _version;

 
        #endregion

        /// <summary>
        /// Starts as an empty list; adding a LegalEntity here does not set that entity's SetOfBook
        /// property, which is a separate field on the other side.
        /// </summary>
        private IList<LegalEntity> _legalEntities = new List<LegalEntity>();

        #region Constructor

        public SetOfBook()
        {
            // Default constructor for SetOfBook
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for SetOfBook Object
        /// </summary>
        /// <returns>hashcode for SetOfBook Object</returns>
        public override int GetHashCode()
        {
            // Every scalar field is appended in declaration order without separators. Nulls add
            // nothing, so Grade1 = null with Grade2 = 5 gives the same text as Grade1 = 5 with
            // Grade2 = null, and those two objects share a hash when all else matches.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_bGID);
            sb.Append(_cOAID);
            sb.Append(_bookSetType);
            // The begin date goes in through its culture-dependent ToString form, so culture
            // settings change the string.
            sb.Append(_beginDate);
            sb.Append(_bookSetCode);
            sb.Append(_bookSetName);
            sb.Append(_currencyCode);
            sb.Append(_accPeriodType);
            sb.Append(_accPeriodNum);
            sb.Append(_specialAccPeriodNum);
            sb.Append(_beginMonth);
            sb.Append(_beginDay);
            sb.Append(_endMonth);
            sb.Append(_endDay);
            sb.Append(_industryTypeCode);
            sb.Append(_importAccFlag);
            sb.Append(_publicControlGrade);
            sb.Append(_gLIniFlag);
            sb.Append(_segmentDateNum);
            sb.Append(_createTopAccountFlag);
            sb.Append(_accountStructure);
            sb.Append(_gradeCount);
            sb.Append(_grade1);
            sb.Append(_grade2);
            sb.Append(_grade3);
            sb.Append(_grade4);
            sb.Append(_grade5);
            sb.Append(_grade6);
            sb.Append(_status);
            sb.Append(_version);



             // The string hash is not guaranteed stable across processes, so it should not be
             // stored; because every scalar field feeds in, updating any of them on a set of books
             // held in a hash-based collection changes its hash.
             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties
			
		
        public virtual int BGID
        {
            get{ return _bGID; }
            set{ _bGID = value; }
        }
		
        public virtual int COAID
        {
            get{ return _cOAID; }
            set{ _cOAID = value; }
        }
		
        public virtual int BookSetType
        {
            get{ return _bookSetType; }
            set{ _bookSetType = value; }
        }
		
        public virtual DateTime BeginDate
        {
            get{ return _beginDate; }
            set{ _beginDate = value; }
        }
		
        public virtual string BookSetCode
        {
            get{ return _bookSetCode; }
            set{ _bookSetCode = value; }
        }
		
        public virtual string BookSetName
        {
            get{ return _bookSetName; }
            set{ _bookSetName = value; }
        }
		
        public virtual string CurrencyCode
        {
            get{ return _currencyCode; }
            set{ _currencyCode = value; }
        }
		
        public virtual string AccPeriodType
        {
            get{ return _accPeriodType; }
            set{ _accPeriodType = value; }
        }
		
        public virtual int AccPeriodNum
        {
            get{ return _accPeriodNum; }
            set{ _accPeriodNum = value; }
        }
		
        public virtual int SpecialAccPeriodNum
        {
            get{ return _specialAccPeriodNum; }
            set{ _specialAccPeriodNum = value; }
        }
		
        public virtual int BeginMonth
        {
            get{ return _beginMonth; }
            set{ _beginMonth = value; }
        }
		
        public virtual int BeginDay
        {
            get{ return _beginDay; }
            set{ _beginDay = value; }
        }
		
        public virtual int EndMonth
        {
            get{ return _endMonth; }
            set{ _endMonth = value; }
        }
		
        public virtual int EndDay
        {
            get{ return _endDay; }
            set{ _endDay = value; }
        }
		
        public virtual string IndustryTypeCode
        {
            get{ return _industryTypeCode; }
            set{ _industryTypeCode = value; }
        }
		
        public virtual string ImportAccFlag
        {
            get{ return _importAccFlag; }
            set{ _importAccFlag = value; }
        }
		
        public virtual int PublicControlGrade
        {
            get{ return _publicControlGrade; }
            set{ _publicControlGrade = value; }
        }
		
        public virtual string GLIniFlag
        {
            get{ return _gLIniFlag; }
            set{ _gLIniFlag = value; }
        }
		
        public virtual int SegmentDateNum
        {
            get{ return _segmentDateNum; }
            set{ _segmentDateNum = value; }
        }
		
        public virtual string CreateTopAccountFlag
        {
            get{ return _createTopAccountFlag; }
            set{ _createTopAccountFlag = value; }
        }
		
        public virtual string AccountStructure
        {
            get{ return _accountStructure; }
            set{ _accountStructure = value; }
        }
		
        public virtual int? GradeCount
        {
            get{ return _gradeCount; }
            set{ _gradeCount = value; }
        }
		
        public virtual int? Grade1
        {
            get{ return _grade1; }
            set{ _grade1 = value; }
        }
		
        public virtual int? Grade2
        {
            get{ return _grade2; }
            set{ _grade2 = value; }
        }
		
        public virtual int? Grade3
        {
            get{ return _grade3; }
            set{ _grade3 = value; }
        }
		
        public virtual int? Grade4
        {
            get{ return _grade4; }
            set{ _grade4 = value; }
        }
		
        public virtual int? Grade5
        {
            get{ return _grade5; }
            set{ _grade5 = value; }
        }
		
        public virtual int? Grade6
        {
            get{ return _grade6; }
            set{ _grade6 = value; }
        }
		
        public virtual int Status
        {
            get{ return _status; }
            set{ _status = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Returns the held list itself, so changes made through it change this set of books'
        /// collection.
        /// </summary>
        public virtual IList<LegalEntity> LegalEntities
        {
            get{ return _legalEntities; }
            set{ _legalEntities = value; }
        }
		 
        #endregion

    }
}
