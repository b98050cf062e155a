/*
 * Holds one category row as a serializable object that derives from BusinessBase<Int32>, with
 * CategoryCode named as its logical identity. Plain fields sit behind virtual get/set properties,
 * so a runtime subclass such as a proxy can override each one. GetHashCode joins the type name and
 * most scalar fields into one string and hashes that string. The inherited Id is not part of that
 * string, so the hash follows the current field values.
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
    /// Category
    /// Category
    /// </summary>
    [Serializable]
    public class Category : BusinessBase<Int32>, ILogicIdentity
    {
        #region ILogicIdentity Members

        /// <summary>
        /// Returns a new one-element array on each call, so a caller can change it without
        /// affecting others. The name is a plain string the compiler does not check, so renaming
        /// CategoryCode means changing this literal too.
        /// </summary>
        public virtual String[] GetLogicIdentityPropertyNames()
        {
            return new String[] {"CategoryCode"};
        }

        #endregion ILogicIdentity Members

        #region Fields And Properties

        private Int32 _bGID;

        private String _categoryCode = String.Empty;
        private String _categoryName = String.Empty;
        private String _categoryDesc;
        private Int32 _grade;
        private String _isBottom = String.Empty;
        /// <summary>
        /// ParentCategoryID is the only nullable field here, and a new category starts it at 0
        /// rather than null, so a HasValue test sees a value until it is cleared.
        /// </summary>
        private Nullable<Int32> _parentCategoryID = 0;
        private Int32 _status;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private User _createdUser;
        /// <summary>
        /// The setter stores the caller's array reference, so a caller that keeps that array can
        /// still change the stored bytes.
        /// </summary>
        private Byte[] _version;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Category()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // No separator goes between the parts, so different field values can join into the
            // same text. For example, code "AB" with name "C" and code "A" with name "BC" both add
            // "ABC" and hash alike.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_bGID);
            
            sb.Append(_categoryCode);
            
            sb.Append(_categoryName);
            
            // A null description appends nothing, so null and an empty description give the same
            // hash.
            sb.Append(_categoryDesc);
            
            sb.Append(_grade);
            
            sb.Append(_isBottom);
            
            sb.Append(_status);
            
            // Dates are appended through ToString with the current culture, so the same date can
            // add different text, and so a different hash, under another culture.
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            // Appending a byte array calls its ToString, which gives the type name for any
            // non-null array, so the stored bytes never change the hash; only null versus non-null
            // does.
            sb.Append(_version);
            
            // ParentCategoryID and both User references are not appended, so changing them keeps
            // the hash. Changing an appended field can change it, which matters while the object
            // is a key in a hash-based set or dictionary.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// BGID
        /// </summary>
        public virtual Int32 BGID
        {
            get { return _bGID; }
            set { _bGID = value;}
        }
        /// <summary>
        /// CategoryCode
        /// </summary>
        public virtual String CategoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value;}
        }
        /// <summary>
        /// CategoryName
        /// </summary>
        public virtual String CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value;}
        }
        /// <summary>
        /// CategoryDesc
        /// </summary>
        public virtual String CategoryDesc
        {
            get { return _categoryDesc; }
            set { _categoryDesc = value;}
        }
        /// <summary>
        /// Grade
        /// </summary>
        public virtual Int32 Grade
        {
            get { return _grade; }
            set { _grade = value;}
        }
        /// <summary>
        /// IsBottom
        /// </summary>
        public virtual String IsBottom
        {
            get { return _isBottom; }
            set { _isBottom = value;}
        }
        /// <summary>
        /// ParentCategoryID
        /// </summary>
        public virtual Nullable<Int32> ParentCategoryID
        {
            get { return _parentCategoryID; }
            set { _parentCategoryID = value;}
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
        /// UpdatedUser
        /// </summary>
        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value;}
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
        #endregion

    }
}
