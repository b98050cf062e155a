/*
 * Holds one employee record as a persistent object. It keeps scalar codes, names, dates and status
 * next to references to audit users, the owning entity, an office address, a department and a
 * parent employee. Each property reads or writes its field directly, with no checks, so null or
 * any integer is accepted. GetHashCode hashes a string built from the scalar fields.
 * GetLogicIdentityPropertyNames names the property paths that ILogicIdentity exposes as the
 * business key.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects
{
    /// <summary>
    /// Employee object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class Employee : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>, TELRAVIK.Framework.DataAccess.ILogicIdentity
    {
        #region Member Variables
        
        /// <summary>
        /// Only the code starts as an empty string; the other string fields start as null until
        /// set.
        /// </summary>
        private string _employeeCode = string.Empty;
        private string _employeeName;
        private string _firstName;
        private string _lastName;
        private int _genderCode;
        private int _jobTitleCode;
        private int _educationLevelCode;
        private int _marriageStatus;
        /// <summary>
        /// The three nullable dates stay null until set, while the non-nullable created and updated
        /// dates start at DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _birthday = null;
        private Nullable<DateTime> _entryDate = null;
        private Nullable<DateTime> _leaveDate = null;
        private string _iDCard;
        private int _gLAccountID;
        private int _grade;
        private string _isBottom;
        private int _status;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        private User _updatedUser;
        /// <summary>
        /// The getter hands back the same array instance, so changing its contents changes this
        /// object's value too.
        /// </summary>
        private byte[] _version;
        private Entity _entity;
        private EntityAddress _officeAddressEntityAddress;
        private Department _deptDepartment;
        /// <summary>
        /// Refers to another Employee, so employees can be chained through this reference; nothing
        /// here stops it pointing at the same object.
        /// </summary>
        private Employee _parentEmployee;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Employee"/> class.
        /// </summary>
        public Employee() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // The hash comes from one string: the type's full name, then each scalar field in a
          // fixed order. The user, entity, address, department and parent references and the
          // inherited key are not included.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          // Values are appended with no separator, so different splits give the same text: code
          // "E1" with name "0" and code "E" with name "10" both add "E10".
          uniqValues.Append(_employeeCode);
          uniqValues.Append(_employeeName);
          uniqValues.Append(_firstName);
          uniqValues.Append(_lastName);
          uniqValues.Append(_genderCode);
          uniqValues.Append(_jobTitleCode);
          uniqValues.Append(_educationLevelCode);
          uniqValues.Append(_marriageStatus);
          // A null date appends nothing, while a set date appends its text under the current
          // culture, so the same date can give a different string under another culture.
          uniqValues.Append(_birthday);
          uniqValues.Append(_entryDate);
          uniqValues.Append(_leaveDate);
          uniqValues.Append(_iDCard);
          uniqValues.Append(_gLAccountID);
          uniqValues.Append(_grade);
          uniqValues.Append(_isBottom);
          uniqValues.Append(_status);
          uniqValues.Append(_createdDate);
          uniqValues.Append(_updatedDate);
          // StringBuilder.Append on a byte array adds the array's type name rather than its bytes,
          // so Version changes the hash only by being null or not.
          uniqValues.Append(_version);

          // Every field read above has a public setter, so the result moves when one is set. An
          // Employee must not be changed while it sits in a hash-based set or dictionary.
          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property is virtual, which NHibernate needs in order to build proxies that override
        /// the members.
        /// </summary>
        public virtual string EmployeeCode
        {
            get { return _employeeCode; }
            set { _employeeCode = value; }
        }

        public virtual string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }

        public virtual string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public virtual string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public virtual int GenderCode
        {
            get { return _genderCode; }
            set { _genderCode = value; }
        }

        public virtual int JobTitleCode
        {
            get { return _jobTitleCode; }
            set { _jobTitleCode = value; }
        }

        public virtual int EducationLevelCode
        {
            get { return _educationLevelCode; }
            set { _educationLevelCode = value; }
        }

        public virtual int MarriageStatus
        {
            get { return _marriageStatus; }
            set { _marriageStatus = value; }
        }

        public virtual Nullable<DateTime> Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        public virtual Nullable<DateTime> EntryDate
        {
            get { return _entryDate; }
            set { _entryDate = value; }
        }

        public virtual Nullable<DateTime> LeaveDate
        {
            get { return _leaveDate; }
            set { _leaveDate = value; }
        }

        public virtual string IDCard
        {
            get { return _iDCard; }
            set { _iDCard = value; }
        }

        public virtual int GLAccountID
        {
            get { return _gLAccountID; }
            set { _gLAccountID = value; }
        }

        public virtual int Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        public virtual string IsBottom
        {
            get { return _isBottom; }
            set { _isBottom = value; }
        }

        public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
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

        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public virtual EntityAddress OfficeAddressEntityAddress
        {
            get { return _officeAddressEntityAddress; }
            set { _officeAddressEntityAddress = value; }
        }

        public virtual Department DeptDepartment
        {
            get { return _deptDepartment; }
            set { _deptDepartment = value; }
        }

        public virtual Employee ParentEmployee
        {
            get { return _parentEmployee; }
            set { _parentEmployee = value; }
        }

        #endregion

        //interface implementation
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            // A new array is built on each call. "Entity.Id" is a dotted path through the Entity
            // reference to its key, so the business key is the pair of owning entity id and
            // EmployeeCode.
            return new string[]{"Entity.Id", "EmployeeCode"};
        }

    }
}
