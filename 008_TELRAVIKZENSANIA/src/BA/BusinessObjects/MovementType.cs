using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Movement Type. 
    /// </summary>
    [Serializable]
    public class MovementType : BusinessBase<int>
    {
        private int _mMTypeCode;
        private string _languageCode = string.Empty;
        private string _mMTypeName = string.Empty;
        /// <summary>
        /// The flag is a string that starts empty. No setter checks its value.
        /// </summary>
        private string _iOFlag = string.Empty;
        /// <summary>
        /// Starts null, unlike the other strings.
        /// </summary>
        private string _shortName;

        /// <summary>
		/// Initializes a new instance of the <see cref="MovementType"/> class.
		/// </summary>
        public MovementType()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // There is no version field here. Every field the class holds goes into the hash, so
            // do not change an instance while it is used as a key.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // Code 1 with language "2x" reads "12x", the same as code 12 with language "x".
            sb.Append(_mMTypeCode);
            sb.Append(_languageCode);
            sb.Append(_mMTypeName);
            sb.Append(_iOFlag);
            sb.Append(_shortName);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the mmtypecode.
		/// </summary>
		/// <value>The mmtypecode.</value>
		public virtual int MMTypeCode
        {
            get { return _mMTypeCode; }
            set { _mMTypeCode = value; }
        }
		/// <summary>
		/// Gets or sets the languagecode.
		/// </summary>
		/// <value>The languagecode.</value>
		public virtual string LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }
		/// <summary>
		/// Gets or sets the mmtypename.
		/// </summary>
		/// <value>The mmtypename.</value>
		public virtual string MMTypeName
        {
            get { return _mMTypeName; }
            set { _mMTypeName = value; }
        }
		/// <summary>
		/// Gets or sets the ioflag.
		/// </summary>
		/// <value>The ioflag.</value>
		public virtual string IOFlag
        {
            get { return _iOFlag; }
            set { _iOFlag = value; }
        }
		/// <summary>
		/// Gets or sets the shortname.
		/// </summary>
		/// <value>The shortname.</value>
		public virtual string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }
    }
}
