/*
 * Holds one contact attached to a DN: an optional original contact id, a name, a role type,
 * employee and department ids, a gender code, phone, fax, mobile and e-mail strings, audit values
 * and a version array. Each property just reads and writes its field. GetHashCode joins the type
 * name and twelve scalar values into one string and hashes it; the DN back reference and the users
 * do not take part.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class DNContact : BusinessBase<int>
	{
		/// <summary>
		/// Starts null; a null boxed Nullable appends nothing, so OriginalContactID null with
		/// ContactName "5x" and OriginalContactID 5 with ContactName "x" produce the same "5x" text
		/// in GetHashCode.
		/// </summary>
		private Int32? _originalContactID = null;
		private String _contactName;
		private Int32 _contactRoleType;
		private Int32 _employeeID;
		private Int32 _deptID;
		private Int32 _gender;
		private String _officePhone;
		private String _faxNumber;
		private String _mobile;
		private String _eMail;
		private User _createdUser;
		/// <summary>
		/// Audit dates start at DateTime.MinValue and so always contribute formatted text.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private User _updatedUser;
		private DateTime _updatedDate = new DateTime();
		private Byte[] _version;
		/// <summary>
		/// Back reference to the owning DN; setting it does not add this contact to DN.DNContacts.
		/// </summary>
		private DN _dn;

		public DNContact()
		{
		}
       
        /// <summary>
        /// Joins values with no separator, so neighbouring integers merge: EmployeeID 4 with DeptID
        /// 56 reads the same as EmployeeID 45 with DeptID 6. Number and date formatting follows the
        /// current culture.
        /// </summary>
        public override int GetHashCode()
        {
		    StringBuilder sb = new StringBuilder();

            sb.Append(this.GetType().FullName);
            sb.Append(OriginalContactID);
            sb.Append(ContactName);
            sb.Append(ContactRoleType);
            sb.Append(EmployeeID);
            sb.Append(DeptID);
            sb.Append(Gender);
            sb.Append(OfficePhone);
            sb.Append(FaxNumber);
            sb.Append(Mobile);
            sb.Append(EMail);
            sb.Append(CreatedDate);
            sb.Append(UpdatedDate);
            // Only the byte array's type name is appended, so the version content never reaches
            // the hash.
            sb.Append(Version);

            return sb.ToString().GetHashCode();
        }

        public virtual Int32? OriginalContactID
        {
			get { return _originalContactID; }
			set { _originalContactID = value; }
		}

        public virtual String ContactName
        {
			get { return _contactName; }
			set { _contactName = value; }
		}

        public virtual Int32 ContactRoleType
        {
			get { return _contactRoleType; }
			set { _contactRoleType = value; }
		}

        public virtual Int32 EmployeeID
        {
			get { return _employeeID; }
			set { _employeeID = value; }
		}

        public virtual Int32 DeptID
        {
			get { return _deptID; }
			set { _deptID = value; }
		}

        public virtual Int32 Gender
        {
			get { return _gender; }
			set { _gender = value; }
		}

        public virtual String OfficePhone
        {
			get { return _officePhone; }
			set { _officePhone = value; }
		}

        public virtual String FaxNumber
        {
			get { return _faxNumber; }
			set { _faxNumber = value; }
		}

        public virtual String Mobile
        {
			get { return _mobile; }
			set { _mobile = value; }
		}

        public virtual String EMail
        {
			get { return _eMail; }
			set { _eMail = value; }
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
