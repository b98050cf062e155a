/*
 * Holds one document type row as a serializable object that derives from BusinessBase<Int32>, with
 * a separate integer DocTypeCode, a name, a flag, an optional description and a language code.
 * GetHashCode hashes the type name and each of these fields in order.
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
    /// DocumentType
    /// DocumentType
    /// </summary>
    [Serializable]
    public class DocumentType : BusinessBase<Int32>
    {
        #region Fields And Properties

        /// <summary>
        /// DocTypeCode is its own Int32, apart from anything inherited, and starts at 0 for a new
        /// object.
        /// </summary>
        private Int32 _docTypeCode;

        private String _docTypeName = String.Empty;
        private String _flag = String.Empty;
        /// <summary>
        /// DocTypeDesc and LanguageCode start null while DocTypeName and Flag start empty. Null
        /// appends nothing in GetHashCode, so the two starting states hash alike.
        /// </summary>
        private String _docTypeDesc;
        private String _languageCode;
        private Byte[] _version;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentType()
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
            
            // No separators go between parts. For example, DocTypeCode 1 with DocTypeName "2A" and
            // DocTypeCode 12 with DocTypeName "A" both add "12A" and hash alike.
            sb.Append(_docTypeCode);
            
            sb.Append(_docTypeName);
            
            sb.Append(_flag);
            
            sb.Append(_docTypeDesc);
            
            sb.Append(_languageCode);
            
            // Version adds its array type name when set, never its bytes.
            sb.Append(_version);
            
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// DocTypeCode
        /// </summary>
        public virtual Int32 DocTypeCode
        {
            get { return _docTypeCode; }
            set { _docTypeCode = value;}
        }
        /// <summary>
        /// DocTypeName
        /// </summary>
        public virtual String DocTypeName
        {
            get { return _docTypeName; }
            set { _docTypeName = value;}
        }
        /// <summary>
        /// Flag
        /// </summary>
        public virtual String Flag
        {
            get { return _flag; }
            set { _flag = value;}
        }
        /// <summary>
        /// DocTypeDesc
        /// </summary>
        public virtual String DocTypeDesc
        {
            get { return _docTypeDesc; }
            set { _docTypeDesc = value;}
        }
        /// <summary>
        /// LanguageCode
        /// </summary>
        public virtual String LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value;}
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
