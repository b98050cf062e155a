using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Material Type. 
    /// </summary>
    [Serializable]
    public class MaterialType : BusinessBase<int>
    {
        /// <summary>
        /// Codes, names and flags start as empty strings. The description below starts null. In the
        /// hash, null and empty both append nothing, so the two cannot be told apart there.
        /// </summary>
        private string _materialTypeCode = string.Empty;
        private string _languageCode = string.Empty;
        private string _materialTypeName = string.Empty;
        private string _materialTypeDesc;
        private int _invAttrType;
        private int _itemRoleType;
        /// <summary>
        /// The Is... flags are strings, not bools. No setter checks the text, so any value is
        /// stored as given.
        /// </summary>
        private string _isService = string.Empty;
        private string _isContainer = string.Empty;
        private string _isPhysicals = string.Empty;
        private string _isFixedAssets = string.Empty;
        private string _isTool = string.Empty;
        private string _isOneTime = string.Empty;
        private string _isExpense = string.Empty;
        private string _isLotControl = string.Empty;
        private string _isSerialControl = string.Empty;
        private byte[] _version;

        /// <summary>
		/// Initializes a new instance of the <see cref="MaterialType"/> class.
		/// </summary>
        public MaterialType()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // The hash is built from the text of every scalar field, so it changes whenever any
            // property is set. Do not change an instance while it is a dictionary key or a member
            // of a hash set, or it can no longer be found.
            StringBuilder sb = new StringBuilder();
            // The runtime type name comes first, so a subclass with equal field values hashes
            // differently.
            sb.Append(GetType().FullName);
            // Fields are joined with no separator. Code "AB" with language "C" gives the same
            // text, and the same hash, as code "A" with language "BC".
            sb.Append(_materialTypeCode);
            sb.Append(_languageCode);
            sb.Append(_materialTypeName);
            sb.Append(_materialTypeDesc);
            // Ints are appended as decimal text. Attribute type 1 with role 23 reads "123", the
            // same as 12 with role 3.
            sb.Append(_invAttrType);
            sb.Append(_itemRoleType);
            sb.Append(_isService);
            sb.Append(_isContainer);
            sb.Append(_isPhysicals);
            sb.Append(_isFixedAssets);
            sb.Append(_isTool);
            sb.Append(_isOneTime);
            sb.Append(_isExpense);
            sb.Append(_isLotControl);
            sb.Append(_isSerialControl);
            // Appending a byte array adds its type name, not its bytes, so Version contents never
            // change the hash. A null Version adds nothing.
            sb.Append(_version);
            // String hash codes are not promised to stay the same across runs or platforms, so
            // keep this value in memory only.
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the materialtypecode.
		/// </summary>
		/// <value>The materialtypecode.</value>
		public virtual string MaterialTypeCode
        {
            get { return _materialTypeCode; }
            set { _materialTypeCode = value; }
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
		/// Gets or sets the materialtypename.
		/// </summary>
		/// <value>The materialtypename.</value>
		public virtual string MaterialTypeName
        {
            get { return _materialTypeName; }
            set { _materialTypeName = value; }
        }
		/// <summary>
		/// Gets or sets the materialtypedesc.
		/// </summary>
		/// <value>The materialtypedesc.</value>
		public virtual string MaterialTypeDesc
        {
            get { return _materialTypeDesc; }
            set { _materialTypeDesc = value; }
        }
		/// <summary>
		/// Gets or sets the invattrtype.
		/// </summary>
		/// <value>The invattrtype.</value>
		public virtual int InvAttrType
        {
            get { return _invAttrType; }
            set { _invAttrType = value; }
        }
		/// <summary>
		/// Gets or sets the itemroletype.
		/// </summary>
		/// <value>The itemroletype.</value>
		public virtual int ItemRoleType
        {
            get { return _itemRoleType; }
            set { _itemRoleType = value; }
        }
		/// <summary>
		/// Gets or sets the isservice.
		/// </summary>
		/// <value>The isservice.</value>
		public virtual string IsService
        {
            get { return _isService; }
            set { _isService = value; }
        }
		/// <summary>
		/// Gets or sets the iscontainer.
		/// </summary>
		/// <value>The iscontainer.</value>
		public virtual string IsContainer
        {
            get { return _isContainer; }
            set { _isContainer = value; }
        }
		/// <summary>
		/// Gets or sets the isphysicals.
		/// </summary>
		/// <value>The isphysicals.</value>
		public virtual string IsPhysicals
        {
            get { return _isPhysicals; }
            set { _isPhysicals = value; }
        }
		/// <summary>
		/// Gets or sets the isfixedassets.
		/// </summary>
		/// <value>The isfixedassets.</value>
		public virtual string IsFixedAssets
        {
            get { return _isFixedAssets; }
            set { _isFixedAssets = value; }
        }
		/// <summary>
		/// Gets or sets the istool.
		/// </summary>
		/// <value>The istool.</value>
		public virtual string IsTool
        {
            get { return _isTool; }
            set { _isTool = value; }
        }
		/// <summary>
		/// Gets or sets the isonetime.
		/// </summary>
		/// <value>The isonetime.</value>
		public virtual string IsOneTime
        {
            get { return _isOneTime; }
            set { _isOneTime = value; }
        }
		/// <summary>
		/// Gets or sets the isexpense.
		/// </summary>
		/// <value>The isexpense.</value>
		public virtual string IsExpense
        {
            get { return _isExpense; }
            set { _isExpense = value; }
        }
		/// <summary>
		/// Gets or sets the islotcontrol.
		/// </summary>
		/// <value>The islotcontrol.</value>
		public virtual string IsLotControl
        {
            get { return _isLotControl; }
            set { _isLotControl = value; }
        }
		/// <summary>
		/// Gets or sets the isserialcontrol.
		/// </summary>
		/// <value>The isserialcontrol.</value>
		public virtual string IsSerialControl
        {
            get { return _isSerialControl; }
            set { _isSerialControl = value; }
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
