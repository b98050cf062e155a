using System;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Option. 
    /// </summary>
    [Serializable]
    public class Option : BusinessBase<int>
    {
        private string _optionType = string.Empty;
        private string _optionName = string.Empty;
        /// <summary>
        /// RW, descriptions and option value start null, while the other strings start empty. In
        /// the hash, null and empty look alike.
        /// </summary>
        private string _rw;
        private string _isRequired = string.Empty;
        private int _optionLevel;
        private int _optionValueType;
        /// <summary>
        /// The default and the current value are separate fields. Nothing here copies one into the
        /// other.
        /// </summary>
        private string _defaultValue = string.Empty;
        private string _descriptions;
        private string _optionValue;
        private User _createdUser;
        /// <summary>
        /// Both dates start as DateTime.MinValue, 0001-01-01 00:00:00.
        /// </summary>
        private DateTime _createdDate = new DateTime();
        private User _updatedUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;
        private Entity _entity;

        /// <summary>
		/// Initializes a new instance of the <see cref="Option"/> class.
		/// </summary>
        public Option()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // Users and entity are left out of the hash. Every scalar is in it, so any set changes
            // the hash while the object may be held as a key.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // With no separators, type "AB" with name "C" matches type "A" with name "BC".
            sb.Append(_optionType);
            sb.Append(_optionName);
            sb.Append(_rw);
            sb.Append(_isRequired);
            // Level 1 with value type 23 appends "123", the same as level 12 with value type 3.
            sb.Append(_optionLevel);
            sb.Append(_optionValueType);
            sb.Append(_defaultValue);
            sb.Append(_descriptions);
            sb.Append(_optionValue);
            // Date text follows the current culture, so the hash can differ between cultures.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // A byte array appends its type name only, so the version bytes do not count.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the optiontype.
		/// </summary>
		/// <value>The optiontype.</value>
		public virtual string OptionType
        {
            get { return _optionType; }
            set { _optionType = value; }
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
		/// Gets or sets the rw.
		/// </summary>
		/// <value>The rw.</value>
		public virtual string RW
        {
            get { return _rw; }
            set { _rw = value; }
        }
		/// <summary>
		/// Gets or sets the isrequired.
		/// </summary>
		/// <value>The isrequired.</value>
		public virtual string IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }
		/// <summary>
		/// Gets or sets the optionlevel.
		/// </summary>
		/// <value>The optionlevel.</value>
		public virtual int OptionLevel
        {
            get { return _optionLevel; }
            set { _optionLevel = value; }
        }
		/// <summary>
		/// Gets or sets the optionvaluetype.
		/// </summary>
		/// <value>The optionvaluetype.</value>
		public virtual int OptionValueType
        {
            get { return _optionValueType; }
            set { _optionValueType = value; }
        }
		/// <summary>
		/// Gets or sets the defaultvalue.
		/// </summary>
		/// <value>The defaultvalue.</value>
		public virtual string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
		/// <summary>
		/// Gets or sets the descriptions.
		/// </summary>
		/// <value>The descriptions.</value>
		public virtual string Descriptions
        {
            get { return _descriptions; }
            set { _descriptions = value; }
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
		/// Gets or sets the createduser.
		/// </summary>
		/// <value>The createduser.</value>
		public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }
		/// <summary>
		/// Gets or sets the createddate.
		/// </summary>
		/// <value>The createddate.</value>
		public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
		/// <summary>
		/// Gets or sets the updateduser.
		/// </summary>
		/// <value>The updateduser.</value>
		public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }
		/// <summary>
		/// Gets or sets the updateddate.
		/// </summary>
		/// <value>The updateddate.</value>
		public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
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
		/// <summary>
		/// Gets or sets the entity.
		/// </summary>
		/// <value>The entity.</value>
		public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
    }
}
