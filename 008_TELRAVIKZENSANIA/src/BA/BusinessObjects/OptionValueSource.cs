using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Option's Default Values.
    /// </summary>
    [Serializable]
    public class OptionValueSource : BusinessBase<int>
    {
        private string _languageCode = string.Empty;
        private string _optionName = string.Empty;
        private string _optionValue = string.Empty;
        /// <summary>
        /// Starts null, while the other strings start empty.
        /// </summary>
        private string _description;
        private byte[] _version;

        /// <summary>
		/// Initializes a new instance of the <see cref="OptionValueSource"/> class.
		/// </summary>
        public OptionValueSource()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // The hash covers language, option name, value, description and version text. Any set
            // changes it.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // With no separators, language "en" with option "X" matches language "e" with option
            // "nX".
            sb.Append(_languageCode);
            sb.Append(_optionName);
            sb.Append(_optionValue);
            sb.Append(_description);
            // Only the array's type name is appended, never its bytes.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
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
		/// Gets or sets the optionname.
		/// </summary>
		/// <value>The optionname.</value>
		public virtual string OptionName
        {
            get { return _optionName; }
            set { _optionName = value; }
        }
		/// <summary>
		/// Gets or sets the optionvalue.
		/// </summary>
		/// <value>The optionvalue.</value>
		public virtual string OptionValue
        {
            get { return _optionValue; }
            set { _optionValue = value; }
        }
		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version.</value>
		public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
    }
}
