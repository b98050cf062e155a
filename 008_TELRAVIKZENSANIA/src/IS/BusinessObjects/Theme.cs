/*
 * Represents a theme in a business group: a code, a name and a description, the BGID business
 * group number, a Brand reference, audit users and dates, and a version byte array. Its logical
 * identity is the pair ThemeCode and BGID, so two themes with one code but different BGID values
 * count as logically different. GetHashCode uses the group number, the three texts, the dates and
 * the version, but not the Brand.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class Theme : BusinessBase<int>, ILogicIdentity
    {
        
        /// <summary>
        /// Builds a new array on each call, so a caller can change the array it gets back without
        /// affecting other callers.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new string[] { "ThemeCode", "BGID" };
        }

        #region Private Members

        #region Business Group

        /// <summary>
        /// Stays 0 until set, and that 0 then counts toward both the logical identity and the hash.
        /// </summary>
        private int _bgID;
        #endregion

        private string _themeCode = string.Empty;
        private string _themeName = string.Empty;
        /// <summary>
        /// Unlike the code and the name, the description starts as null.
        /// </summary>
        private string _themeDesc;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private Brand _brand;
        private byte[] _version;

        #endregion

        #region Constructors

        public Theme()
        {}

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Example: BGID 3, code T1, name Spring and a null description give the type name,
            // then 3T1Spring, then both dates in the current culture's format. A null version adds
            // nothing.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_bgID);
            builder.Append(_themeCode);
            builder.Append(_themeName);
            builder.Append(_themeDesc);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }


        #endregion

        #region Public Properties

        #region Business Group
        virtual public int BGID
        {
            get { return _bgID; }
            set { _bgID = value; }
        }

        #endregion

        virtual public string ThemeCode
        {
            get { return _themeCode; }
            set { _themeCode = value; }
        }

        virtual public string ThemeName
        {
            get { return _themeName; }
            set { _themeName = value; }
        }

        virtual public string ThemeDesc
        {
            get { return _themeDesc; }
            set { _themeDesc = value; }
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

        virtual public Brand Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        #endregion
    }
}
