/*
 * Holds one contact row as a serializable object that derives from BusinessBase<Int32>, with its
 * logical identity made of the Entity's Id plus ContactCode. It links to an Entity, to the
 * creating and updating Users, and to lists of ContactAddress and WorkGroupDetail objects. Those
 * lists start empty and are handed out by reference. GetHashCode hashes the type name and the
 * scalar fields; the Entity, User and list references take no part.
 */
using System;
using System.Text;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using System.Collections.Generic;

// This is a business based table file

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Contact
    /// Contact
    /// </summary>
    [Serializable]
    public class Contact : BusinessBase<Int32>, ILogicIdentity
    {
        #region ILogicIdentity Members

        /// <summary>
        /// Returns a new array on each call. "Entity.Id" is a dotted path through the Entity
        /// property, so it has no value while Entity is null. Both strings must track the property
        /// names, since the compiler does not check them.
        /// </summary>
        public virtual String[] GetLogicIdentityPropertyNames()
        {
            return new String[] {"Entity.Id","ContactCode"};
        }

        #endregion ILogicIdentity Members

        #region Fields And Properties

        /// <summary>
        /// ContactCode starts null, unlike ContactName here and AddressCode in ContactAddress,
        /// which both start as empty strings.
        /// </summary>
        private String _contactCode;

        private String _contactName = String.Empty;
        private String _officePhone;
        private String _homePhone;
        private String _mobile;
        private String _eMail;
        private Int32 _gender;
        /// <summary>
        /// Birthday starts null, while CreatedDate and UpdatedDate start at DateTime.MinValue. So a
        /// missing birthday is detected with HasValue, and a missing audit date by comparing with
        /// MinValue.
        /// </summary>
        private Nullable<DateTime> _birthday = null;
        private Int32 _contactRoleType;
        private Int32 _employeeID;
        private Int32 _userID;
        private Int32 _status;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private User _createdUser;
        private User _updatedUser;
        private Byte[] _version;
        private Entity _entity;
        /// <summary>
        /// Both lists are created with each contact, so a new contact's getters return an empty
        /// list rather than null. A setter can still replace them with null.
        /// </summary>
        private IList<ContactAddress> _contactAddresses = new List<ContactAddress>();
        private IList<WorkGroupDetail> _workGroupDetails = new List<WorkGroupDetail>();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Contact()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // Parts are joined without separators, so moving text between neighbouring fields can
            // leave the string unchanged. For example, OfficePhone "12" with HomePhone "3" and
            // OfficePhone "1" with HomePhone "23" both add "123" here.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_contactCode);
            
            sb.Append(_contactName);
            
            sb.Append(_officePhone);
            
            sb.Append(_homePhone);
            
            sb.Append(_mobile);
            
            sb.Append(_eMail);
            
            sb.Append(_gender);
            
            // A null Birthday appends nothing, while a set one appends its date text in the
            // current culture.
            sb.Append(_birthday);
            
            sb.Append(_contactRoleType);
            
            sb.Append(_employeeID);
            
            sb.Append(_userID);
            
            sb.Append(_status);
            
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            // A non-null Version adds only the array type name, so its bytes leave the hash
            // unchanged.
            sb.Append(_version);
            
            // The Entity, both Users and both lists are not appended, so adding an address or
            // changing the entity leaves the hash as it was.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// ContactCode
        /// </summary>
        public virtual String ContactCode
        {
            get { return _contactCode; }
            set { _contactCode = value;}
        }
        /// <summary>
        /// ContactName
        /// </summary>
        public virtual String ContactName
        {
            get { return _contactName; }
            set { _contactName = value;}
        }
        /// <summary>
        /// OfficePhone
        /// </summary>
        public virtual String OfficePhone
        {
            get { return _officePhone; }
            set { _officePhone = value;}
        }
        /// <summary>
        /// HomePhone
        /// </summary>
        public virtual String HomePhone
        {
            get { return _homePhone; }
            set { _homePhone = value;}
        }
        /// <summary>
        /// Mobile
        /// </summary>
        public virtual String Mobile
        {
            get { return _mobile; }
            set { _mobile = value;}
        }
        /// <summary>
        /// EMail
        /// </summary>
        public virtual String EMail
        {
            get { return _eMail; }
            set { _eMail = value;}
        }
        /// <summary>
        /// Gender
        /// </summary>
        public virtual Int32 Gender
        {
            get { return _gender; }
            set { _gender = value;}
        }
        /// <summary>
        /// Birthday
        /// </summary>
        public virtual Nullable<DateTime> Birthday
        {
            get { return _birthday; }
            set { _birthday = value;}
        }
        /// <summary>
        /// ContactRoleType
        /// </summary>
        public virtual Int32 ContactRoleType
        {
            get { return _contactRoleType; }
            set { _contactRoleType = value;}
        }
        /// <summary>
        /// EmployeeID
        /// </summary>
        public virtual Int32 EmployeeID
        {
            get { return _employeeID; }
            set { _employeeID = value;}
        }
        /// <summary>
        /// UserID
        /// </summary>
        public virtual Int32 UserID
        {
            get { return _userID; }
            set { _userID = value;}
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
        /// Entity
        /// </summary>
        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value;}
        }
        /// <summary>
        /// ContactAddress
        /// </summary>
        public virtual IList<ContactAddress> ContactAddresses
        {
            // The getter hands out the stored list itself, so items added through it go straight
            // into this contact's list. Nothing here sets each address's Contact back to this
            // object.
            get { return _contactAddresses; }
            set { _contactAddresses = value;}
        }
        /// <summary>
        /// WorkGroupDetail
        /// </summary>
        public virtual IList<WorkGroupDetail> WorkGroupDetails
        {
            get { return _workGroupDetails; }
            set { _workGroupDetails = value;}
        }
        #endregion

    }
}
