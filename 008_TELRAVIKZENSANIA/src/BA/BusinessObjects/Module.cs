using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Module. 
    /// </summary>
    [Serializable]
    public class Module : BusinessBase<int>
    {
        private string _applicationCode = string.Empty;
        private string _moduleCode = string.Empty;
        private string _moduleName = string.Empty;
        /// <summary>
        /// Version is the only field left null by default. Every other string starts empty.
        /// </summary>
        private byte[] _version;

        /// <summary>
		/// Initializes a new instance of the <see cref="Module"/> class.
		/// </summary>
        public Module()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // The hash covers every field this class holds. Application "AB" with module "C"
            // produces the same text as "A" with "BC".
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_applicationCode);
            sb.Append(_moduleCode);
            sb.Append(_moduleName);
            // A byte array appends its type name only, so the version bytes do not affect the
            // hash.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the applicationcode.
		/// </summary>
		/// <value>The applicationcode.</value>
		public virtual string ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }
		/// <summary>
		/// Gets or sets the modulecode.
		/// </summary>
		/// <value>The modulecode.</value>
		public virtual string ModuleCode
        {
            get { return _moduleCode; }
            set { _moduleCode = value; }
        }
		/// <summary>
		/// Gets or sets the modulename.
		/// </summary>
		/// <value>The modulename.</value>
		public virtual string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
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
