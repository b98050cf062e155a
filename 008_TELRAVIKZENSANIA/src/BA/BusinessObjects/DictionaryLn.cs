/*
 * Holds one line of a Dictionary entry as a serializable object: a language code, a name, an
 * optional description and audit fields, with a reference back to the owning Dictionary.
 * GetHashCode hashes the type name, the three text fields, both dates and whether Version is set.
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
    /// DictionaryLn
    /// DictionaryLn
    /// </summary>
    [Serializable]
    public class DictionaryLn : BusinessBase<Int32>
    {
        #region Fields And Properties

        /// <summary>
        /// LanguageCode and DicName start empty, while Description starts null. Because null
        /// appends nothing in GetHashCode, null and empty descriptions hash alike.
        /// </summary>
        private String _languageCode = String.Empty;
        private String _dicName = String.Empty;
        private String _description;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private Byte[] _version;
        /// <summary>
        /// The owning Dictionary is held only by reference. Setting it does not add this line to
        /// that Dictionary's BaDictionarylns list.
        /// </summary>
        private Dictionary _dictionaryDictionary;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DictionaryLn()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // No separators go between parts. For example, LanguageCode "en" with DicName "Red"
            // and LanguageCode "enR" with DicName "ed" both add "enRed" and hash alike.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_languageCode);
            
            sb.Append(_dicName);
            
            sb.Append(_description);
            
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            // Version adds the array type name when set, so its bytes do not alter the hash.
            sb.Append(_version);
            
            // The Dictionary reference and the Users are left out, so moving a line to another
            // Dictionary keeps its hash.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// LanguageCode
        /// </summary>
        public virtual String LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value;}
        }
        /// <summary>
        /// DicName
        /// </summary>
        public virtual String DicName
        {
            get { return _dicName; }
            set { _dicName = value;}
        }
        /// <summary>
        /// Description
        /// </summary>
        public virtual String Description
        {
            get { return _description; }
            set { _description = value;}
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
        /// Dictionary
        /// </summary>
        public virtual Dictionary Dictionary
        {
            get { return _dictionaryDictionary; }
            set { _dictionaryDictionary = value;}
        }
        #endregion

    }
}
