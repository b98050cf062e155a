/*
 * Holds one department row as a serializable persistent object with code, name, description, a GL
 * group code, an optional cost center id, status, a level code, audit users and dates, a
 * byte-array version, two many-to-one Entity links, and lists of WorkCenter and Employee objects.
 * It implements ILogicIdentity by naming Entity.Id and DeptCode as the property paths that
 * identify a department by its data. GetHashCode uses only the scalar fields and leaves out both
 * Entity links, the users and the lists, so it does not follow those identity paths: two
 * departments with the same code under different entities hash alike when their other scalar
 * fields match.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects
{
    /// <summary>
    /// Department object for NHibernate mapped table 'HR_Department'.
    /// </summary>
    [Serializable]
    public class Department : BusinessBase<int>, ILogicIdentity
    {
        #region Private Members

        /// <summary>
        /// Entity and BGEntity are two separate links of the same type; only Entity is named in the
        /// logical identity.
        /// </summary>
        private Entity _entity;

        private Entity _bGEntity;

        /// <summary>
        /// Code starts as "" while name, description and level code have no initializer and start
        /// as null.
        /// </summary>
        private string _deptCode = string.Empty;

        private string _deptName;

        private string _deptDesc;

        private int _gLGroupCode;

        /// <summary>
        /// Nullable bare id: null means no cost center, and a null value adds nothing to the hash
        /// string.
        /// </summary>
        private int? _cCID = null;  // default value

        private int _status;

        private string _levelCode;

        private User _createdUser;

        private DateTime _createdDate = default(DateTime);

        private DateTime _updatedDate = default(DateTime);

        private User _updatedUser;

        private byte[] _version;

        #endregion

        #region Constructor

        public Department()
        {
            // Default constructor for Department
        }

        #region ILogicIdentity Members

        /// <summary>
        /// Returns a new array on each call, so changing the returned array does not affect later
        /// calls. "Entity.Id" is a dotted path reading Id through the Entity property, so renaming
        /// Entity or DeptCode means updating these strings.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new string[] { "Entity.Id", "DeptCode" };
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Get hashcode for Department Object
        /// </summary>
        /// <returns>hashcode for Department Object</returns>
        public override int GetHashCode()
        {
            // Type name and every scalar field are joined without separators, with dates in their
            // culture-dependent ToString form; the Entity links, users and collections are not
            // appended, so changing them leaves the hash as it was.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_deptCode);
            sb.Append(_deptName);
            sb.Append(_deptDesc);
            sb.Append(_gLGroupCode);
            sb.Append(_cCID);
            sb.Append(_status);
            sb.Append(_levelCode);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);



             // The string hash is not guaranteed stable across processes, and setting any appended
             // field changes it.
             return sb.ToString().GetHashCode(); 
        }
        #endregion

        #region Public Properties

        public virtual string DeptCode
        {
            get{ return _deptCode; }
            set{ _deptCode = value; }
        }
		
        public virtual string DeptName
        {
            get{ return _deptName; }
            set{ _deptName = value; }
        }
		
        public virtual string DeptDesc
        {
            get{ return _deptDesc; }
            set{ _deptDesc = value; }
        }
		
        public virtual int GLGroupCode
        {
            get{ return _gLGroupCode; }
            set{ _gLGroupCode = value; }
        }
		

        public virtual int? CCID
        {
            get{ return _cCID; }
            set{ _cCID = value; }
        }
		
        public virtual int Status
        {
            get{ return _status; }
            set{ _status = value; }
        }
		
        public virtual string LevelCode
        {
            get{ return _levelCode; }
            set{ _levelCode = value; }
        }
		
        public virtual User CreatedUser
        {
            get{ return _createdUser; }
            set{ _createdUser = value; }
        }
		
        public virtual DateTime CreatedDate
        {
            get{ return _createdDate; }
            set{ _createdDate = value; }
        }
		
        public virtual DateTime UpdatedDate
        {
            get{ return _updatedDate; }
            set{ _updatedDate = value; }
        }
		
        public virtual User UpdatedUser
        {
            get{ return _updatedUser; }
            set{ _updatedUser = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual Entity Entity
        {
            get{ return _entity; }
            set{ _entity = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual Entity BGEntity
        {
            get{ return _bGEntity; }
            set{ _bGEntity = value; }
        }

        #endregion

        #region Collection Mapping

        /// <summary>
        /// Declared next to its property rather than with the other private members; starts empty
        /// so a new department has no work centers rather than a null list.
        /// </summary>
        private IList<WorkCenter> _baWorkcenters = new List<WorkCenter>();

        /// <summary>
        /// Returns the held list, not a copy, so changes through it change this department's
        /// collection.
        /// </summary>
        public virtual IList<WorkCenter> BaWorkcenters
        {
            get{ return _baWorkcenters; }
            set{ _baWorkcenters = value; }
        }

        /// <summary>
        /// Starts empty like the work center list; the getter below hands out this same list.
        /// </summary>
        private IList<Employee> _hrEmployees = new List<Employee>();

        public virtual IList<Employee> HrEmployees
        {
            get{ return _hrEmployees; }
            set{ _hrEmployees = value; }
        }

        #endregion
    }
}
