/*
 * Holds one size group record: a code and a name, audit users and dates, a version byte array and
 * a list of Size objects. Its logical identity is the SizeGroupCode property alone, which
 * GetLogicIdentityPropertyNames reports by name. GetHashCode builds one string from the code,
 * name, dates and version, then hashes that string. Every property is virtual and reads or writes
 * its field directly, with no checks.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class SizeGroup : BusinessBase<int>, ILogicIdentity
    {
        /// <summary>
        /// SizeGroupCode的属性名
        /// </summary>
        private static readonly string[] IdentityFields = new string[] { "SizeGroupCode" };
        
        /// <summary>
        /// Every call returns the same static array, so a caller that writes into it changes the
        /// identity names that all later callers see.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
           return IdentityFields;
        }

        #region Private Members

        private string _sizeGroupCode = string.Empty;
        private string _sizeGroupName = string.Empty;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;
        /// <summary>
        /// Starts as an empty list, so IsSizes is not null on a new object until a setter assigns
        /// null.
        /// </summary>
        private IList<Size> _isSizes = new List<Size>();

        #endregion

        #region Constructors

        public SizeGroup()
        {}

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Joins the type's full name and the field values into one string, then hashes it.
            // Null strings add nothing, and dates are written in the current culture's format. The
            // version array adds only its type name, System.Byte[], when set, so two groups that
            // differ only in their version bytes hash alike.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_sizeGroupCode);
            builder.Append(_sizeGroupName);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }


        #endregion

        #region Public Properties
        virtual public string SizeGroupCode
        {
            get { return _sizeGroupCode; }
            set { _sizeGroupCode = value; }
        }

        virtual public string SizeGroupName
        {
            get { return _sizeGroupName; }
            set { _sizeGroupName = value; }
        }

        virtual public User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        virtual public User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        virtual public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        virtual public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        virtual public byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        virtual public IList<Size> IsSizes
        {
            get { return _isSizes; }
            set { _isSizes = value; }
        }

        #endregion
    }
}
