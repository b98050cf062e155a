/*
 * Holds one dictionary type as a serializable object that derives from BusinessBase<String> rather
 * than BusinessBase<Int32>. It keeps a name, an IsSystem text value and the list of Dictionary
 * entries under it. GetHashCode hashes the type name, the name, IsSystem and whether Version is
 * set.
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
    /// DictionaryType
    /// DictionaryType
    /// </summary>
    [Serializable]
    public class DictionaryType : BusinessBase<String>
    {
        #region Fields And Properties

        private String _dictionaryTypeName = String.Empty;
        private String _isSystem;
        private Byte[] _version;
        /// <summary>
        /// The entry list starts empty, and the getter returns it by reference. Adding an entry
        /// here does not set that entry's DictionaryTypeCoDictionaryType.
        /// </summary>
        private IList<Dictionary> _baDictionaries = new List<Dictionary>();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DictionaryType()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_dictionaryTypeName);
            
            sb.Append(_isSystem);
            
            sb.Append(_version);
            
            // The Id and the entry list are left out, so two types with the same name, IsSystem
            // and Version null state give the same hash whatever their Ids.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// DictionaryTypeName
        /// </summary>
        public virtual String DictionaryTypeName
        {
            get { return _dictionaryTypeName; }
            set { _dictionaryTypeName = value;}
        }
        /// <summary>
        /// IsSystem
        /// </summary>
        public virtual String IsSystem
        {
            get { return _isSystem; }
            set { _isSystem = value;}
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
        public virtual IList<Dictionary> BaDictionaries
        {
            get { return _baDictionaries; }
            set { _baDictionaries = value;}
        }
        #endregion

    }
}
